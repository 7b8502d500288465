using Wellavio.Shared.Control;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// An entry without the platform underline: a CustomEntry (whose renderer draws its own
    /// background) on a clear background, filling its place.
    /// </summary>
    public class NoBorderEntry : CustomEntry
    {
        public NoBorderEntry() : base(null, Color.Transparent, -1)
        {
            HorizontalOptions = LayoutOptions.Fill;
        }
    }
}
