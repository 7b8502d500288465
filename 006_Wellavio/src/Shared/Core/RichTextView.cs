using Xamarin.Forms;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// A label whose Text is HTML.
    /// </summary>
    public class RichTextView : Label
    {
        public RichTextView()
        {
            TextType = TextType.Html;
        }
    }
}
