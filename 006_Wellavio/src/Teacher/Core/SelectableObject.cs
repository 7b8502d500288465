using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Base of the people shown in selectable lists. IsAdd marks the extra "add" entry a list
    /// shows after the real ones; neither flag comes from the server.
    /// </summary>
    public class SelectableObject : MvxNotifyPropertyChanged
    {
        private bool _isSelected;
        [JsonIgnore]
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        private bool _isAdd;
        [JsonIgnore]
        public bool IsAdd
        {
            get => _isAdd;
            set
            {
                if (_isAdd == value)
                    return;
                _isAdd = value;
                RaisePropertyChanged(nameof(IsAdd));
            }
        }
    }
}
