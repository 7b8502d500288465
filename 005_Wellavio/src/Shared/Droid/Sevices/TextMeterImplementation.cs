/*
 * Measures how large text would be drawn by configuring an off-screen TextView and calling
 * Measure. fontSize is taken in device-independent units and converted to pixels with the display
 * density, and the measured pixels are converted back. For example, at density 2.0 a fontSize of
 * 14 becomes 28 px, and a measured width of 200 px is returned as 100.
 */
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Util;
using Xamarin.Essentials;
using Xamarin.Forms;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Droid.Sevices;
using System.Runtime.Versioning;

[assembly: Dependency(typeof(TextMeterImplementation))]
namespace Wellavio.Shared.Droid.Sevices
{
    public class TextMeterImplementation : ITextMeter
    {
        /// <summary>
        /// Holds the typeface built for the first non-null fontName. Every later non-null name
        /// reuses it, even if that name is different.
        /// </summary>
        Typeface textTypeface;

        public Xamarin.Forms.Size MeasureLabelTextWidth(string text, double fontSize, double height = 0, string fontName = null)
        {
            var context = Android.App.Application.Context;

            var textView = new TextView(context);

            textView.Typeface = this.GetTypeface(fontName);
            textView.SetText(text, TextView.BufferType.Normal);
            textView.SetTextSize(ComplexUnitType.Px, (float)fontSize * Platform.CurrentActivity.Resources.DisplayMetrics.Density);
            // An unspecified width lets the text lay out on one unwrapped line. A height of 0 caps
            // the height at int.MaxValue, which is effectively unbounded; any other value caps it
            // at that many pixels.
            var ww = Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            var hh = Android.Views.View.MeasureSpec.MakeMeasureSpec(height == 0 ? int.MaxValue : (int)height, MeasureSpecMode.AtMost);
            textView.Measure(ww, hh);

            return new Xamarin.Forms.Size((double)textView.MeasuredWidth / (double)Platform.CurrentActivity.Resources.DisplayMetrics.Density, (double)textView.MeasuredHeight / (double)Platform.CurrentActivity.Resources.DisplayMetrics.Density);
        }

        private Typeface GetTypeface(string fontName)
        {
            if (fontName == null)
                return Typeface.Default;

            if (textTypeface == null)
                textTypeface = Typeface.Create(fontName, TypefaceStyle.Normal);
            return textTypeface;
        }
    }
}
