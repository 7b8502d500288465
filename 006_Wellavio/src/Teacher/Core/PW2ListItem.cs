/*
 * Stores one list row's playback flag, preview resource and oral evaluation record, raising
 * PropertyChanged only when a setter receives a different value, so bound views refresh without
 * redundant events.
 */
using System.ComponentModel;

namespace Wellavio.Teacher.Core
{
    public class PW2ListItem : INotifyPropertyChanged
    {
        private bool _isResourcePlaying;
        private PreviewMissionResource _resource;
        private OralEvaluationRecordDisplayItem _oralEval;

        public bool IsResourcePlaying
        {
            get => _isResourcePlaying;
            set
            {
                // Re-assigning the current flag returns early and raises nothing.
                if (_isResourcePlaying == value)
                    return;

                _isResourcePlaying = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsResourcePlaying)));
            }
        }

        public PreviewMissionResource Resource
        {
            get => _resource;
            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the resource's own
                // Equals, so an equal but distinct instance is neither stored nor announced.
                if (object.Equals(_resource, value))
                    return;

                _resource = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Resource)));
            }
        }

        public OralEvaluationRecordDisplayItem OralEval
        {
            get => _oralEval;
            set
            {
                if (object.Equals(_oralEval, value))
                    return;

                _oralEval = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OralEval)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the handler into a local first means an unsubscribe on another thread
            // between check and call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler == null)
                return;

            handler(this, eventArgs);
        }
    }
}
