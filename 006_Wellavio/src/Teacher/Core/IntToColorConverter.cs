/*
 * Picks the colour of an exercise's state text from its numeric state.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The colour of an exercise's state text.
    /// </summary>
    public class IntToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any integer can be cast, even one that names no member of the enum.
            switch ((ExerciseStateType)System.Convert.ToInt32(value))
            {
                case ExerciseStateType.notanswered:
                    return Color.Gray;
                // Green marks an exercise that can still be set.
                case ExerciseStateType.assignable:
                    return Color.FromHex("#53A100");
                // Blue for every other state, including numbers outside the enum.
                default:
                    return Color.FromHex("#4C6DD4");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
