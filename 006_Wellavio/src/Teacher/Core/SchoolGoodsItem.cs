/*
 * Bindable goods entry read from JSON. The keys code, name and num map to GoodId, GoodName and
 * GoodNum. Under OptOut serialization, IsSelected is written too, under its own name, since it has
 * no JsonIgnore. Each setter skips equal values and otherwise raises PropertyChanged, so list
 * selections and edits refresh bound views.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    [JsonObject(MemberSerialization.OptOut)]
    public class SchoolGoodsItem : INotifyPropertyChanged
    {
        private string _code;
        [JsonProperty(PropertyName = "code")]
        public string GoodId
        {
            get { return _code; }
            set
            {
                // The comparison is ordinal, so codes differing only in case count as different
                // and raise a notification.
                if (string.Equals(_code, value, StringComparison.Ordinal))
                    return;
                _code = value;
                RaisePropertyChanged(nameof(GoodId));
            }
        }

        private string _name;
        [JsonProperty(PropertyName = "name")]
        public string GoodName
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                RaisePropertyChanged(nameof(GoodName));
            }
        }

        private int _num;
        [JsonProperty(PropertyName = "num")]
        public int GoodNum
        {
            get { return _num; }
            set
            {
                // A count assigned equal to the current one, including the initial 0, raises no
                // notification.
                if (_num == value)
                    return;
                _num = value;
                RaisePropertyChanged(nameof(GoodNum));
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing, so deserialization can set
        /// properties before any view binds.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
