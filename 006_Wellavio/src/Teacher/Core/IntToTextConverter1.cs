using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The text of an exercise's button: answer it first, or look at it once answered.
    /// </summary>
    public class IntToTextConverter1 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (ExerciseStateType)System.Convert.ToInt32(value) == ExerciseStateType.notanswered ? "作答" : "查看";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
