/*
 * Measures text at a font size, with height defaulting to 0 and fontName to null, and returns a
 * Xamarin.Forms Size.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Interface
{
    public interface ITextMeter
    {
        Size MeasureLabelTextWidth(string text, double fontSize, double height = 0, string fontName = null);
    }
}
