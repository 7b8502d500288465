/*
 * Picks the state label shown beside an exercise from its numeric state.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The state of an exercise as shown beside it.
    /// </summary>
    public class IntToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any integer can be cast, whether or not it names a member of the enum.
            switch ((ExerciseStateType)System.Convert.ToInt32(value))
            {
                case ExerciseStateType.notanswered:
                    return "未作答";
                case ExerciseStateType.assignable:
                    return "可布置";
                // Every state other than the two above, including numbers outside the enum, shows
                // the set-already label.
                default:
                    return "已布置";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
