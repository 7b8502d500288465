using System.ComponentModel;
using SQLite;
using Wellavio.Shared.Service;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// A session in the message list: a chat with a person or a class, or the notices of one
    /// kind. AttachData is the data of the notice the session was made for.
    /// </summary>
    public class MessageListItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [PrimaryKey]
        public string SessionId { get; set; }

        public SessionType MessageType { get; set; }

        public string FromName { get; set; }

        public string Avatar { get; set; }

        private string _outline;
        public string Outline
        {
            get => _outline;
            set
            {
                if (_outline == value)
                    return;
                _outline = value;
                RaisePropertyChanged(nameof(Outline));
            }
        }

        public string AttachData { get; set; }

        private long _fromTime;
        /// <summary>
        /// Server time (unix seconds) of the latest message.
        /// </summary>
        public long FromTime
        {
            get => _fromTime;
            set
            {
                if (_fromTime == value)
                    return;
                _fromTime = value;
                RaisePropertyChanged(nameof(FromTime));
                RaisePropertyChanged(nameof(DisplayTime));
            }
        }

        private bool _isUnread;
        public bool IsUnread
        {
            get => _isUnread;
            set
            {
                if (_isUnread == value)
                    return;
                _isUnread = value;
                RaisePropertyChanged(nameof(IsUnread));
            }
        }

        [Ignore]
        public string DisplayTime => FromTime.ServerTimeToLocal().ToString("MM-dd HH:mm");

        void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
