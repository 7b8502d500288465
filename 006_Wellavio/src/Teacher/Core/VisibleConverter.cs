using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// True when the bool value equals the parameter ("True" when there is none); ConverterParameter
    /// False shows a view while the value is false.
    /// </summary>
    public class VisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var expected = parameter == null || bool.Parse(parameter.ToString());
            return System.Convert.ToBoolean(value) == expected;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var expected = parameter == null || bool.Parse(parameter.ToString());
            return System.Convert.ToBoolean(value) == expected;
        }
    }
}
