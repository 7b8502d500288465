/*
 * Maps a numeric homework type to its display label for list bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The name of a homework type as sent (0 workbook, 1 dictation, 2 mistakes, 7 reading aloud).
    /// </summary>
    public class HomeworkTypeNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value converts to 0 and so gets the workbook label; text that is not a number
            // throws.
            switch (System.Convert.ToInt32(value))
            {
                case 0:
                    return "练习";
                case 1:
                    return "听写";
                case 2:
                    return "错题";
                case 7:
                    return "晨读";
                // Any other code, such as 3, gets the general homework label.
                default:
                    return "作业";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only.
            throw new NotSupportedException();
        }
    }
}
