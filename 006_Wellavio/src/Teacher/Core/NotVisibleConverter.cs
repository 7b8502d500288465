/*
 * Negates a bool so an element can be shown while a flag is off.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The opposite of a bool value.
    /// </summary>
    public class NotVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value converts to false and so gives true.
            return !System.Convert.ToBoolean(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The same negation runs back, so two-way bindings round-trip.
            return !System.Convert.ToBoolean(value);
        }
    }
}
