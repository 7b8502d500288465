/*
 * Formats a bound number as percentage text for display, in one direction only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// An error rate (0 to 1) as a whole percentage, e.g. 0.834 gives "83%".
    /// </summary>
    public class RateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null gives an empty string. Math.Round rounds ties to even, so 0.125 becomes 12.5
            // and then "12%".
            return value == null ? string.Empty : $"{Math.Round(System.Convert.ToDouble(value) * 100)}%";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
