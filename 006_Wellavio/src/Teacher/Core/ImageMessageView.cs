/*
 * Sizes a cached picture to the image's aspect ratio from its "width,height" text, falling back to
 * a square when that text is unusable.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A picture message, sized from SizeInfo ("width,height" of the picture) to at most
    /// MaxSide on its longer side.
    /// </summary>
    public class ImageMessageView : CachedImage
    {
        /// <summary>
        /// The longer side is scaled up or down to this size; the shorter side follows the ratio.
        /// </summary>
        const double MaxSide = 150;

        public static readonly BindableProperty SizeInfoProperty =
            BindableProperty.Create(nameof(SizeInfo), typeof(string), typeof(ImageMessageView), null,
                propertyChanged: (b, o, n) => ((ImageMessageView)b).UpdateSize());

        public ImageMessageView()
        {
            Aspect = Aspect.AspectFit;
        }

        public string SizeInfo
        {
            get => (string)GetValue(SizeInfoProperty);
            set => SetValue(SizeInfoProperty, value);
        }

        void UpdateSize()
        {
            // Null SizeInfo gives null parts and so the fallback square.
            var parts = SizeInfo?.Split(',');
            if (parts == null || parts.Length < 2 || !double.TryParse(parts[0], out var width) || !double.TryParse(parts[1], out var height)
                || width <= 0 || height <= 0)
            {
                // Missing, non-numeric, zero or negative sizes all give a 150 by 150 box.
                WidthRequest = HeightRequest = MaxSide;
                return;
            }
            // For example, "800,600" gives 150/800 = 0.1875 and a 150 by 112.5 box, and "100,50"
            // is scaled up by 1.5 to 150 by 75.
            var scale = MaxSide / System.Math.Max(width, height);
            WidthRequest = width * scale;
            HeightRequest = height * scale;
        }
    }
}
