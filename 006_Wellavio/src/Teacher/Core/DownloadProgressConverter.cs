using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A download's progress (0 to 1): as a rotation in degrees for a turning icon, otherwise
    /// whether the download has begun.
    /// </summary>
    public class DownloadProgressConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var progress = value == null ? 0 : System.Convert.ToDouble(value);
            if (targetType == typeof(double))
                return progress * 360;
            return progress > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
