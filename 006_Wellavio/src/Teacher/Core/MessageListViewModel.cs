/*
 * Backs the message tab over GlobalData.Current.MessageList. Initialize loads the messages and
 * keeps ShowMessage, the empty-list flag, in step with the list through CollectionChanged. Opening
 * an item looks it up by session id and routes on its SessionType. P2P and team chats start
 * through the messaging manager with this view model as the close callback. System and admin items
 * open SystemMessageViewModel and may follow a returned URL, and VIP requests open the student
 * list. Deleting removes the item from the list and from the database.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class MessageTypeName
    {
        public int TypeValue { get; set; }
        /// <summary>
        /// Maps the type code to its label. -1 and any unlisted code fall through to "全部", and
        /// 10001 and 10002 share one label.
        /// </summary>
        public override string ToString()
        {
            switch (TypeValue)
            {
                case -1:
                default:
                    return "全部";
                case 0:
                    return "个人信息";
                case 1:
                    return "群信息";
                case 10001:
                case 10002:
                    return "系统信息";
            }
        }
    }

    public class MessageListViewModel : NavigateTabbedChildViewModelBase, ISessionClosedCallback
    {
        public MessageListViewModel(IMvxNavigationService service) : base(service)
        {
            // Filter choices; 10002 has no entry of its own, and -1 matches the starting value of
            // SelectedType.
            TypeList = new List<MessageTypeName>()
            {
                new MessageTypeName(){TypeValue=-1},
                new MessageTypeName(){TypeValue=0},
                new MessageTypeName(){TypeValue=1},
                new MessageTypeName(){TypeValue=10001},
            };
        }

        #region Callback
        /// <summary>
        /// Called when a chat started from this view model closes; passes the session account to
        /// GlobalData with false.
        /// </summary>
        public void OnSessionClosed(string account)
        {
            GlobalData.Current.RaiseReadMessage(account, false);
        }

        /// <summary>
        /// Empty comments are dropped; otherwise the comment is sent for the given id without
        /// awaiting or checking the reply.
        /// </summary>
        public void OnCommentComplete(string id, string comment)
        {
            if (string.IsNullOrEmpty(comment))
            {
                return;
            }
            Shared.RestService.SendRequest(new Dictionary<string, string>()
            {
                { "id", id},
                { "content", comment},
            }, "homework", "title_answer");
            
        }

        #endregion

        #region ICommands
        public ICommand OpenMessageCommand
        {
            get
            {
                // The command supplies the tapped id and a completion source. SetResult below is
                // reached whether or not a message was opened, so the caller's wait ends.
                return new FreshAwaitCommand(async (id, tcs) =>
                {
                    // Nothing opens while ToClassViewModel reports loading.
                    if (!ToClassViewModel.IsLoading)
                    {
                        // Matches SessionId against the string form of the id.
                        var ct = GlobalData.Current.MessageList.FirstOrDefault(x => x.SessionId == id.ToString());
                        if (ct != null)
                        {
                            switch (ct.MessageType)
                            {
                                case SessionType.P2P:
                                    // This view model is passed as the session-closed callback, so
                                    // OnSessionClosed runs when the chat ends.
                                    DependencyService.Get<IMessagingManager>().StartP2PSession(ct.SessionId, null, this, ct.FromName);
                                    break;
                                case SessionType.Team:
                                    DependencyService.Get<IMessagingManager>().StartTeamSession(ct.SessionId, null, this);
                                    break;
                                case SessionType.RequestAdmin:
                                    // SystemMessageViewModel returns content details; only a
                                    // URL-type result leads on to a web page showing AttachData.
                                    var x1 = await NavigationService.Navigate<SystemMessageViewModel, Shared.Model.DB.MessageListItem, CommonMessageContentDetails>(ct);
                                    if (x1 != null && x1.ContentType == CommonMessageContentDetails.TYPE_URL)
                                    {
                                        await NavigationService.Navigate<WebViewModel, string>(x1.AttachData);
                                    }
                                    break;
                                case SessionType.SystemNotify:
                                    var x2 = await NavigationService.Navigate<SystemMessageViewModel, Shared.Model.DB.MessageListItem, CommonMessageContentDetails>(ct);
                                    if (x2 != null && x2.ContentType == CommonMessageContentDetails.TYPE_URL)
                                    {
                                        await NavigationService.Navigate<WebViewModel, string>(x2.AttachData);
                                    }
                                    break;
                                case SessionType.RequestVip:
                                    // VIP requests go to the student list with the message item as
                                    // parameter.
                                    await NavigationService.Navigate<StudentListInformationViewModel, object>(ct);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand DeleteMessageCommand
        {
            get
            {
                return new FreshAwaitCommand(async (id, tcs) =>
                {
                    // Removing from the list first fires CollectionChanged, so ShowMessage updates
                    // before the database delete finishes.
                    var ct = GlobalData.Current.MessageList.FirstOrDefault(x => x.SessionId == id.ToString());
                    if (ct != null)
                    {
                        GlobalData.Current.MessageList.Remove(ct);
                        await Shared.Model.DB.DbHelper.DB.DeleteData(ct);
                    }
                    tcs.SetResult(true);
                });
            }
        }
        #endregion

        #region Property

        private string message = "暂时还没有信息";
        public string Message
        {
            get => message;
            set
            {
                if (string.Equals(message, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        /// <summary>
        /// True while the message list is empty; recomputed on every list change.
        /// </summary>
        private bool showMessage = true;
        public bool ShowMessage
        {
            get => showMessage;
            set
            {
                if (showMessage == value)
                {
                    return;
                }

                showMessage = value;
                RaisePropertyChanged(() => ShowMessage);
            }
        }

        private List<MessageTypeName> _typeList;
        public List<MessageTypeName> TypeList
        {
            get => _typeList;
            set
            {
                if (Equals(TypeList, value))
                {
                    return;
                }

                _typeList = value;
                RaisePropertyChanged(() => TypeList);
            }
        }

        private int _selectedType = -1;
        public int SelectedType
        {
            get => _selectedType;
            set
            {
                if (_selectedType == value)
                {
                    return;
                }

                _selectedType = value;
                RaisePropertyChanged(() => SelectedType);
            }
        }
        #endregion

        public override Task Initialize()
        {
            LoadData();
            return base.Initialize();
        }

        private void LoadData()
        {
            GlobalData.Current.LoadMessageData();
            // Set once from the loaded list, then kept current by the handler subscribed next.
            // ClearUserMessage and CheckClassMessage run after the subscription, so any list
            // changes they make also update the flag.
            ShowMessage = GlobalData.Current.MessageList.Count == 0;
            GlobalData.Current.MessageList.CollectionChanged += MessageList_CollectionChanged;
            GlobalData.Current.ClearUserMessage();
            GlobalData.Current.CheckClassMessage();
        }

        private void MessageList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ShowMessage = GlobalData.Current.MessageList.Count == 0;
        }
    }
}
