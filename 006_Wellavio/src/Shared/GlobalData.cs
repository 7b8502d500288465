using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// State of the signed-in teacher shared by the pages: the message sessions (stored in the
    /// database), the teacher's name, phone and head image, and events for pushes and class
    /// changes. Init makes a fresh one after each login. Changes that arrive from another thread
    /// (messaging) are applied on the main thread.
    /// </summary>
    public class GlobalData : INotifyPropertyChanged
    {
        private const string MessageOwnerKey = "message_owner";

        public static GlobalData Current { get; private set; } = new GlobalData();

        /// <summary>
        /// Starts the state of a new login: the sessions of another teacher stored on this device
        /// are dropped, the teacher's own are loaded.
        /// </summary>
        public static void Init()
        {
            Current = new GlobalData();
            Current.ClearUserMessage();
            Current.LoadMessageData();
        }

        private List<string> _classIds;
        private string _currentHeadImage;
        private string _currentUserName;
        private string _currentUserPhone;
        private int _newMessageCount;

        public GlobalData()
        {
            MessageList.CollectionChanged += (s, e) => UpdateNewMessageCount();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A server notice (MessageAttach) has arrived.
        /// </summary>
        public event Action<MessageAttach> NotifyMessageComming;

        /// <summary>
        /// The class list has changed: the class id to show (0 for none) and whether the class
        /// sessions should be checked against the reloaded list.
        /// </summary>
        public event Action<int, bool> ClassListChanged;

        /// <summary>
        /// The sessions, newest first.
        /// </summary>
        public ObservableCollection<MessageListItem> MessageList { get; } = new ObservableCollection<MessageListItem>();

        public string DeanId { get; set; }

        public string CurrentHeadImage
        {
            get => _currentHeadImage;
            set => SetProperty(ref _currentHeadImage, value, nameof(CurrentHeadImage));
        }

        public string CurrentUserName
        {
            get => _currentUserName;
            set => SetProperty(ref _currentUserName, value, nameof(CurrentUserName));
        }

        public string CurrentUserPhone
        {
            get => _currentUserPhone;
            set => SetProperty(ref _currentUserPhone, value, nameof(CurrentUserPhone));
        }

        /// <summary>
        /// The number of sessions with unread messages.
        /// </summary>
        public int NewMessageCount
        {
            get => _newMessageCount;
            private set
            {
                if (_newMessageCount == value)
                {
                    return;
                }
                _newMessageCount = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NewMessageCount)));
            }
        }

        /// <summary>
        /// Reloads MessageList from the database.
        /// </summary>
        public void LoadMessageData()
        {
            var items = DbHelper.DB.GetTableDataList<MessageListItem>().Result;
            MessageList.Clear();
            foreach (var item in items.OrderByDescending(x => x.FromTime))
            {
                MessageList.Add(item);
            }
        }

        /// <summary>
        /// Drops the stored sessions when they belong to another teacher than the one signed in.
        /// </summary>
        public void ClearUserMessage()
        {
            var userId = LoginInfo.Current?.Id;
            if (string.IsNullOrEmpty(userId))
            {
                return;
            }
            var db = DbHelper.DB;
            var owner = db.GetTableDataList<SystemConfig>(x => x.Name == MessageOwnerKey).Result.FirstOrDefault();
            if (owner != null && owner.UserId == userId)
            {
                return;
            }
            db.ClearTable<MessageListItem>().Wait();
            MessageList.Clear();
            owner = owner ?? new SystemConfig { Name = MessageOwnerKey };
            owner.UserId = userId;
            db.InsertOrUpdateData(owner).Wait();
        }

        /// <summary>
        /// Keeps the class ids (IM team ids) of the teacher's classes and drops the sessions of
        /// other classes.
        /// </summary>
        public void SetClassIds(List<string> ids)
        {
            _classIds = ids ?? new List<string>();
            CheckClassMessage();
        }

        /// <summary>
        /// Drops the class sessions of classes the teacher no longer has; does nothing before the
        /// class list is known.
        /// </summary>
        public void CheckClassMessage()
        {
            if (_classIds == null)
            {
                return;
            }
            foreach (var item in MessageList.Where(x => x.MessageType == SessionType.Team && !_classIds.Contains(x.SessionId)).ToList())
            {
                RaiseSessionRemoved(item.SessionId);
            }
        }

        /// <summary>
        /// The session has been read. remove drops it from the list instead, for a chat that was
        /// not opened from the list.
        /// </summary>
        public void RaiseReadMessage(string sessionId, bool remove = false)
        {
            OnMainThread(() =>
            {
                if (remove)
                {
                    RemoveSession(sessionId);
                    return;
                }
                var item = MessageList.FirstOrDefault(x => x.SessionId == sessionId);
                if (item == null || !item.IsUnread)
                {
                    return;
                }
                item.IsUnread = false;
                DbHelper.DB.InsertOrUpdateData(item).Wait();
                UpdateNewMessageCount();
            });
        }

        public void RaiseSessionRemoved(string sessionId)
        {
            OnMainThread(() => RemoveSession(sessionId));
        }

        public void RaiseClassListChanged(int classId, bool checkMessage = false)
        {
            OnMainThread(() => ClassListChanged?.Invoke(classId, checkMessage));
        }

        /// <summary>
        /// A chat message has arrived: its session moves to the top as unread; save also stores it.
        /// </summary>
        public void RaiseUserMessageComming(Message message, bool save)
        {
            OnMainThread(() =>
            {
                var item = MessageList.FirstOrDefault(x => x.SessionId == message.SessionId);
                if (item == null)
                {
                    item = new MessageListItem { SessionId = message.SessionId };
                }
                else
                {
                    MessageList.Remove(item);
                }
                item.MessageType = message.IsTeamMessage ? SessionType.Team : SessionType.P2P;
                item.FromName = string.IsNullOrEmpty(message.Nick) ? message.FromAccount : message.Nick;
                item.Outline = GetOutline(message);
                // Messaging times are in milliseconds; sessions keep server time (seconds).
                item.FromTime = message.Time > 99999999999 ? message.Time / 1000 : message.Time;
                item.IsUnread = true;
                MessageList.Insert(0, item);
                if (save)
                {
                    DbHelper.DB.InsertOrUpdateData(item).Wait();
                }
            });
        }

        /// <summary>
        /// A server notice has arrived. Class management requests, VIP requests and system messages
        /// also become a session whose AttachData is the notice's data; then the listeners are told.
        /// </summary>
        public void RaiseNotifyMessageComming(MessageAttach attach)
        {
            OnMainThread(() =>
            {
                AddNoticeSession(attach);
                NotifyMessageComming?.Invoke(attach);
            });
        }

        private void AddNoticeSession(MessageAttach attach)
        {
            SessionType type;
            string name;
            string outline;
            switch (attach.SubType)
            {
                case ImMessageSubType.ClassAdmin:
                    type = SessionType.RequestAdmin;
                    name = "教务信息";
                    outline = "收到新的班级管理申请";
                    break;
                case ImMessageSubType.RequestVip:
                    type = SessionType.RequestVip;
                    name = "VIP申请";
                    outline = "收到新的VIP开通申请";
                    break;
                case ImMessageSubType.CommonMessage:
                    type = SessionType.SystemNotify;
                    name = "系统消息";
                    outline = "收到新的系统消息";
                    break;
                default:
                    return;
            }
            // The session id is the type name followed by the data, e.g. "RequestVip12".
            var sessionId = type.ToString() + attach.Data;
            var item = MessageList.FirstOrDefault(x => x.SessionId == sessionId);
            if (item != null)
            {
                MessageList.Remove(item);
            }
            item = new MessageListItem
            {
                SessionId = sessionId,
                MessageType = type,
                FromName = name,
                Outline = outline,
                AttachData = attach.Data,
                FromTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                IsUnread = true,
            };
            MessageList.Insert(0, item);
            DbHelper.DB.InsertOrUpdateData(item).Wait();
        }

        private void RemoveSession(string sessionId)
        {
            var item = MessageList.FirstOrDefault(x => x.SessionId == sessionId);
            if (item != null)
            {
                MessageList.Remove(item);
            }
            DbHelper.DB.DeleteData<MessageListItem>(x => x.SessionId == sessionId);
        }

        private static string GetOutline(Message message)
        {
            switch (message.MsgType)
            {
                case MessageType.Image:
                    return "[图片]";
                case MessageType.Audio:
                    return "[语音]";
                case MessageType.Video:
                    return "[视频]";
                default:
                    return message.Content;
            }
        }

        private void UpdateNewMessageCount()
        {
            NewMessageCount = MessageList.Count(x => x.IsUnread);
        }

        private void SetProperty(ref string field, string value, string name)
        {
            if (string.Equals(field, value, StringComparison.Ordinal))
            {
                return;
            }
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private static void OnMainThread(Action action)
        {
            if (Device.IsInvokeRequired)
            {
                Device.BeginInvokeOnMainThread(action);
            }
            else
            {
                action();
            }
        }
    }
}
