/*
 * Builds a centred entry with black text, using default colour and size or the text, background
 * and width the caller passes.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class CustomEntry : Entry
    {
        public CustomEntry()
        {
            TextColor = Color.Black;
            BackgroundColor = Color.Silver;
            HorizontalOptions = LayoutOptions.Center;
            // The default width is twice the large Label font size: a size of 20 gives 40.
            WidthRequest = (Device.GetNamedSize(NamedSize.Large, typeof(Label)) * 2) ;
        }

        public CustomEntry(string text, Color backgroundColor, double width)
        {
            Text = text;
            TextColor = Color.Black;
            BackgroundColor = backgroundColor;
            WidthRequest = width;
            HorizontalOptions = LayoutOptions.Center;
        }
    }
}
