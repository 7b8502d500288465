/*
 * Adds two in-memory UI states to a workbook mistake. Both properties are marked Ignore so SQLite
 * does not store them, and each setter raises a change notification through the base
 * NotifyPropertyChanged only when the value actually changes.
 */
using Newtonsoft.Json;
using SQLite;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Teacher.Core
{
    public class TeacherWorkbookMistake : WorkbookMistake
    {
        /// <summary>
        /// A new mistake starts as assignable.
        /// </summary>
        private ExerciseStateType exerciseState = ExerciseStateType.assignable;
        [Ignore]
        public ExerciseStateType ExerciseState
        {
            get
            {
                return exerciseState;
            }
            set
            {
                // Returning early on an equal value keeps bindings from receiving redundant change
                // events.
                if (exerciseState == value)
                {
                    return;
                }
                exerciseState = value;
                OnPropertyChanged(nameof(ExerciseState));
            }
        }

        private bool isSelected;
        [Ignore]
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                if (isSelected == value)
                {
                    return;
                }
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            NotifyPropertyChanged(propertyName);
        }
    }
}
