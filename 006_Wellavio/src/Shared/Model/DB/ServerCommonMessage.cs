/*
 * A message record that binds to UI through INotifyPropertyChanged. Each setter compares with the
 * current value and raises PropertyChanged only on a change. Sender, recipient and send time use
 * snake_case JSON keys, and null strings are skipped. LocalTime is derived from SendTime through
 * ServerTimeToLocal and kept out of the SQLite table.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    public class ServerCommonMessage : INotifyPropertyChanged
    {
        private int _id;
        private string _title;
        private string _content;
        private ServerMessageType _type;
        private string _fromUser;
        private string _toUser;
        private long _sendTime;
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }
        /// <summary>
        /// With NullValueHandling.Ignore, a null Title is left out when writing JSON, and a JSON
        /// null is not assigned when reading.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Title
        {
            get { return _title; }
            set
            {
                // Ordinal equality treats null and an empty string as different, so switching
                // between them still raises PropertyChanged.
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Content
        {
            get { return _content; }
            set
            {
                if (string.Equals(_content, value, StringComparison.Ordinal)) return;
                _content = value;
                OnPropertyChanged(nameof(Content));
            }
        }
        public ServerMessageType Type
        {
            get { return _type; }
            set
            {
                if (_type == value) return;
                _type = value;
                OnPropertyChanged(nameof(Type));
            }
        }
        [JsonProperty(PropertyName = "from_user", NullValueHandling = NullValueHandling.Ignore)]
        public string FromUser
        {
            get { return _fromUser; }
            set
            {
                if (string.Equals(_fromUser, value, StringComparison.Ordinal)) return;
                _fromUser = value;
                OnPropertyChanged(nameof(FromUser));
            }
        }
        [JsonProperty(PropertyName = "to_user", NullValueHandling = NullValueHandling.Ignore)]
        public string ToUser
        {
            get { return _toUser; }
            set
            {
                if (string.Equals(_toUser, value, StringComparison.Ordinal)) return;
                _toUser = value;
                OnPropertyChanged(nameof(ToUser));
            }
        }
        [JsonProperty(PropertyName = "send_time")]
        public long SendTime
        {
            get { return _sendTime; }
            set
            {
                if (_sendTime == value) return;
                _sendTime = value;
                // LocalTime has no setter to raise its own notification, so a SendTime change
                // announces it for bindings to refresh.
                OnPropertyChanged(nameof(LocalTime));
                OnPropertyChanged(nameof(SendTime));
            }
        }
        /// <summary>
        /// Recomputed from SendTime on every read.
        /// </summary>
        [Ignore]
        public DateTime LocalTime => SendTime.ServerTimeToLocal();

        /// <summary>
        /// The field target puts NonSerialized on the event's delegate field, since the attribute
        /// is not valid on the event itself.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
