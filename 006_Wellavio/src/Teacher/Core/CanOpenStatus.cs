/*
 * Converts a book's state to a bool for bindings, such as enabling an open action.
 */
using System;
using System.Globalization;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Whether a book in this state can be opened.
    /// </summary>
    public class CanOpenStatus : IValueConverter
    {
        /// <summary>
        /// The type pattern makes null, a plain int or any other type give false rather than throw.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is BookState state && state == BookState.CanOpen;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; a two-way binding through this converter throws.
            throw new NotSupportedException();
        }
    }
}
