// Stand-in for Syncfusion.DataSource.Extensions (not served here): one group of a grouped list.
using System.Collections.Generic;
using System.ComponentModel;

namespace Syncfusion.DataSource.Extensions
{
    public class GroupResult : INotifyPropertyChanged
    {
        bool _isExpand = true;

        internal GroupResult(object key)
        {
            Key = key;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object Key { get; }

        internal List<object> ItemList { get; } = new List<object>();

        public bool IsExpand
        {
            get { return _isExpand; }
            set
            {
                if (_isExpand == value) return;
                _isExpand = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExpand)));
            }
        }
    }
}
