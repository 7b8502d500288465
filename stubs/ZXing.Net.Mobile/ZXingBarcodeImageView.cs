// Stand-in for ZXing.Net.Mobile.Forms (not served here): an Image whose source is the barcode drawn by ZXing.Net, as PNG.
using System.IO;
using SkiaSharp;
using Xamarin.Forms;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(
            nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE,
            propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Regenerate());

        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(
            nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), string.Empty,
            propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Regenerate());

        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(
            nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), null,
            defaultValueCreator: b => new EncodingOptions(),
            propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Regenerate());

        public BarcodeFormat BarcodeFormat
        {
            get { return (BarcodeFormat)GetValue(BarcodeFormatProperty); }
            set { SetValue(BarcodeFormatProperty, value); }
        }

        public string BarcodeValue
        {
            get { return (string)GetValue(BarcodeValueProperty); }
            set { SetValue(BarcodeValueProperty, value); }
        }

        public EncodingOptions BarcodeOptions
        {
            get { return (EncodingOptions)GetValue(BarcodeOptionsProperty); }
            set { SetValue(BarcodeOptionsProperty, value); }
        }

        /// <summary>Options changed in place (Width, Height, Margin) take effect when the view is put on a page.</summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            Regenerate();
        }

        void Regenerate()
        {
            if (string.IsNullOrEmpty(BarcodeValue))
            {
                Source = null;
                return;
            }
            var writer = new BarcodeWriterPixelData { Format = BarcodeFormat, Options = BarcodeOptions ?? new EncodingOptions() };
            var pixels = writer.Write(BarcodeValue);
            var info = new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
            byte[] png;
            using (var image = SKImage.FromPixelCopy(info, pixels.Pixels))
            using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                png = data.ToArray();
            // Unlike ZXing.Net.Mobile, whose Android renderer draws the barcode bitmap into the
            // native image view, this stub writes the barcode into Image.Source. Any Source set by
            // the app is replaced on the next change of value, format or options, or on a new
            // parent.
            Source = ImageSource.FromStream(() => new MemoryStream(png));
        }
    }
}
