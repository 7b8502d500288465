using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// The label of a segment of a segmented control.
    /// </summary>
    public class ColorChangableLabel : Label
    {
    }
}
