using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// True when the number of the enum (or int) value is not the parameter.
    /// </summary>
    public class EnumNotVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !EnumVisibleConverter.IsValue(value, parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
