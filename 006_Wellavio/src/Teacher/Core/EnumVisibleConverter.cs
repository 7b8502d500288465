using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// True when the number of the enum (or int) value equals the parameter, e.g. a section shown
    /// while SettingVisible is 2.
    /// </summary>
    public class EnumVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return IsValue(value, parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        internal static bool IsValue(object value, object parameter)
        {
            if (value == null || parameter == null)
                return false;
            return System.Convert.ToInt32(value) == System.Convert.ToInt32(parameter, CultureInfo.InvariantCulture);
        }
    }
}
