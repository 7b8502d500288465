// Stand-in for Xamarin.Forms.Platform.Android (not served here): colour and pixel conversions of the platform.
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) =>
            new global::Android.Graphics.Color((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
    }

    public static class ContextExtensions
    {
        /// <summary>Device-independent units to pixels at the screen's density.</summary>
        public static float ToPixels(this Context self, double dp) => (float)(dp * self.Resources.DisplayMetrics.Density);
    }
}
