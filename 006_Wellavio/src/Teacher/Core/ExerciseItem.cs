/*
 * Holds one exercise for list binding. Only ExerciseState and IsSelected raise PropertyChanged, so
 * changes to the id, index, title or icon after the item is bound do not show.
 */
using System.ComponentModel;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// One exercise (a sub-title of a workbook title) in an exercise or preview list.
    /// </summary>
    public class ExerciseItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The exercise's own id, while TitleID is the workbook title it sits under.
        /// </summary>
        public int ID { get; set; }

        public int TitleID { get; set; }

        /// <summary>
        /// Position of the exercise in its list, from 1.
        /// </summary>
        public int Index { get; set; }

        public string ExerciseTitle { get; set; }

        public string ExerciseIcon { get; set; }

        private ExerciseStateType _exerciseState;
        public ExerciseStateType ExerciseState
        {
            get => _exerciseState;
            set
            {
                // Setting the same state again returns early, so no event is raised for it.
                if (_exerciseState == value)
                    return;
                _exerciseState = value;
                RaisePropertyChanged(nameof(ExerciseState));
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Setting the same value returns early, so repeated selection raises no event.
                if (_isSelected == value)
                    return;
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Protected so subclasses can notify for their own properties.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
