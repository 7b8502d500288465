using MvvmCross.ViewModels;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// A row of an index or content list. Content is the text shown; Checked and Uncertain mark
    /// the row (done, not sure) independently of the selection.
    /// </summary>
    public class SelectableListItem : MvxNotifyPropertyChanged
    {
        private int _id;
        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        private string _content;
        public string Content
        {
            get => _content;
            set
            {
                if (_content == value)
                    return;
                _content = value;
                RaisePropertyChanged(() => Content);
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        private bool _checked;
        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                RaisePropertyChanged(() => Checked);
            }
        }

        private bool _uncertain;
        public bool Uncertain
        {
            get => _uncertain;
            set
            {
                if (_uncertain == value)
                    return;
                _uncertain = value;
                RaisePropertyChanged(() => Uncertain);
            }
        }

        /// <summary>
        /// Pickers without a display path show the item as this text.
        /// </summary>
        public override string ToString()
        {
            return Content;
        }
    }
}
