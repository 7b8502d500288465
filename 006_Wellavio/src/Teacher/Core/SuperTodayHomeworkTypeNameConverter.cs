/*
 * Turns a super-course homework kind into the fixed label shown for it in bindings; the conversion
 * only goes one way.
 */
using System;
using System.Globalization;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The name of a kind of super-course homework.
    /// </summary>
    public class SuperTodayHomeworkTypeNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not this enum is shown as its ToString text, and null stays null.
            if (!(value is SuperCourseType type))
                return value?.ToString();
            switch (type)
            {
                case SuperCourseType.Workbook:
                    return "练习";
                case SuperCourseType.Dictation:
                    return "听写";
                case SuperCourseType.Mistake:
                    return "错题";
                case SuperCourseType.Preview:
                    return "预习";
                case SuperCourseType.PMReading:
                    return "句群阅读";
                case SuperCourseType.Talkie:
                    return "晨读";
                // An enum value without its own case, including an unnamed numeric value, gets the
                // generic online-homework label.
                default:
                    return "在线作业";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings that use this converter must be one-way, since a two-way binding would
            // throw here.
            throw new NotSupportedException();
        }
    }
}
