/*
 * Maps an exercise state to a bool for Xamarin.Forms bindings: true only when the value parses as
 * assigned. Converting back turns true into assigned and false into assignable.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class AssignedEnumToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ExerciseStateType state = ExerciseStateType.assignable;

            // Parses the value's string form, so both the enum itself and its name work; text that
            // does not parse falls back to assignable and yields false.
            if (!Enum.TryParse(value.ToString(), out state))
            {
                state = ExerciseStateType.assignable;
            }

            return state == ExerciseStateType.assigned;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToBoolean(value) ? ExerciseStateType.assigned : ExerciseStateType.assignable;
        }
    }
}
