// Stand-in for FFImageLoading.Forms (not served here): text to ImageSource (a URL or a file name).
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            return Uri.TryCreate(value, UriKind.Absolute, out var uri) && uri.Scheme != "file"
                ? ImageSource.FromUri(uri)
                : ImageSource.FromFile(value);
        }
    }
}
