/*
 * Drives the list page for class requests, pending batch orders, order history and the team's
 * teacher list. Initialize starts LoadMessages and, on a worker thread, LoadOrderForm,
 * LoadHistoryInfo and LoadTeacherMessageList. None of these is awaited, so results arrive later
 * through property change notifications. Each REST call fills a bound property, sorting newest
 * first where a timestamp exists. Pushed IM messages of the class-admin or VIP-request subtype are
 * fetched and inserted at the top of ClassAdminMessages. Commands open detail or operate pages,
 * and when a page returns a result they reload the affected lists. TitleValue and Index together
 * form a cyclic tab header that signals FilterList on each change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Implements ISessionClosedCallback so it can be passed to the messaging manager when a peer
    /// chat is started from the teacher list.
    /// </summary>
    public class SuperEducationalNewsViewModel : NavigateViewModelBase, ISessionClosedCallback
    {
        #region 属性

        public int SelectMessagesType
        {
            get => _selectMessagesType;
            set
            {
                if (_selectMessagesType == value)
                    return;

                _selectMessagesType = value;
                RaisePropertyChanged(() => SelectMessagesType);
            }
        }
        public int SelectEducationalNewsType
        {
            get => _selectEducationalNewsType;
            set
            {
                if (_selectEducationalNewsType == value)
                    return;

                _selectEducationalNewsType = value;
                RaisePropertyChanged(() => SelectEducationalNewsType);
            }
        }

        private int _selectMessagesType;
        /// <summary>
        /// Starts at 1, the class-request tab that LoadMessages also selects.
        /// </summary>
        private int _selectEducationalNewsType = 1;
        private string _titleName = "教务信息";
        private ObservableCollection<MessageListItem> _messageList = new ObservableCollection<MessageListItem>();

        private string _schoolName;
        public string SchoolName
        {
            get => _schoolName;
            set
            {
                if (string.Equals(_schoolName, value, StringComparison.Ordinal))
                    return;
                _schoolName = value;
                RaisePropertyChanged(() => SchoolName);
            }
        }
        private List<TeacherInfo> _teacherInfos;
        public List<TeacherInfo> TeacherInfos
        {
            get => _teacherInfos;
            set
            {
                if (Equals(TeacherInfos, value))
                    return;
                _teacherInfos = value;
                RaisePropertyChanged(() => TeacherInfos);
            }
        }
        private int _selectClassType;
        public int SelectClassType
        {
            get => _selectClassType;
            set
            {
                if (_selectClassType == value)
                    return;

                _selectClassType = value;
                RaisePropertyChanged(() => SelectClassType);
            }
        }
        public string TitleName
        {
            get => _titleName;
            set
            {
                if (string.Equals(_titleName, value, StringComparison.Ordinal))
                    return;
                _titleName = value;
                RaisePropertyChanged(() => TitleName);
            }
        }
        public ObservableCollection<MessageListItem> MessageList
        {
            get => _messageList;
            set
            {
                if (Equals(MessageList, value))
                    return;
                _messageList = value;
                RaisePropertyChanged(() => MessageList);
            }
        }
        /// <summary>
        /// Declared async void, so callers cannot await it or observe its exceptions. TeacherInfos
        /// is assigned once the background request returns.
        /// </summary>
        public async void LoadTeacherMessageList()
        {
            GlobalData.Current.LoadMessageData();
            // Computed from the page's own MessageList before the handler below has filled it, so
            // it reflects only what was already there.
            ShowMessage = MessageList.Count == 0;
            // From now on, every change to the global list rebuilds MessageList through
            // MessageList_CollectionChanged.
            GlobalData.Current.MessageList.CollectionChanged += MessageList_CollectionChanged;
            GlobalData.Current.ClearUserMessage();
            GlobalData.Current.CheckClassMessage();
            TeacherInfos?.Clear();
            TeacherInfos = await Task.Run(() =>
            {
                List<TeacherInfo> list = null;
                // Blocks this worker thread on .Result. That is why the call sits inside Task.Run
                // instead of running on the caller's thread.
                var result = RestService
                    .SendRequest(new Dictionary<string, string> { { "op", "0" } },
                        "teacher", "man_team").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    // Template for DeserializeAnonymousType, which gives the shape: a team object
                    // with id and name, plus a list of teachers.
                    var value = new
                    {
                        team = new { team_id = 0, team_name = string.Empty },
                        list = new ObservableCollection<TeacherInfo>()
                    };
                    value = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), value);
                    if (value == null)
                    {
                        list = new List<TeacherInfo>();
                    }
                    else
                    {
                        SchoolName = value.team.team_name;
                        // Sorts by Points descending, then by Id ascending to break ties. For
                        // example, (Points 5, Id 3), (5, 1) and (8, 2) come out as Id 2, Id 1, Id
                        // 3.
                        list = new List<TeacherInfo>(
                            value.list.OrderByDescending(x => x.Points).ThenBy(x => x.Id));
                    }
                }
                else
                {
                    list = new List<TeacherInfo>();
                    // The alert is marshalled to the main thread because this code runs inside
                    // Task.Run.
                    Device.BeginInvokeOnMainThread(async () => await DisplayAlert("错误", result.Data.ToString(), "确定"));
                }

                return list;
            });
        }

        private void MessageList_CollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            MessageList?.Clear();
            // Keeps only system notifications and admin or VIP requests, in the global list's
            // order. A new collection is assigned each time, so bindings get one property change
            // instead of item-level events.
            MessageList = new ObservableCollection<MessageListItem>(from x in GlobalData.Current.MessageList
                                                                    where x.MessageType == SessionType.SystemNotify
                                                                    || x.MessageType == SessionType.RequestAdmin
                                                                    || x.MessageType == SessionType.RequestVip
                                                                    select x);
            ShowMessage = MessageList.Count == 0;
        }

        private string _message = "暂时还没有信息";

        public string Message
        {
            get => _message;
            set
            {
                if (string.Equals(_message, value, StringComparison.Ordinal))
                    return;
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }
        private bool _showMessage = true;
        public bool ShowMessage
        {
            get => _showMessage;
            set
            {
                if (_showMessage == value)
                    return;

                _showMessage = value;
                RaisePropertyChanged(() => ShowMessage);
            }
        }
        private bool _haveWaited;
        public bool HaveWaited
        {
            get => _haveWaited;
            set
            {
                if (_haveWaited == value)
                    return;

                _haveWaited = value;
                RaisePropertyChanged(() => HaveWaited);
            }
        }
        private ObservableCollection<EducationalNews> _classAdminMessages;
        public ObservableCollection<EducationalNews> ClassAdminMessages
        {
            get => _classAdminMessages;
            set
            {
                if (Equals(ClassAdminMessages, value))
                    return;
                _classAdminMessages = value;
                // SelectTypeCommand is re-raised so that bindings fetch a fresh command whose case
                // 1 reads the new collection.
                RaisePropertyChanged(() => SelectTypeCommand);
                RaisePropertyChanged(() => ClassAdminMessages);
            }
        }

        private List<OrderFormItem> _waitedFrom;

        public List<OrderFormItem> WaitedFrom
        {
            get => _waitedFrom;
            set
            {
                if (Equals(WaitedFrom, value))
                    return;
                _waitedFrom = value;
                // Raised for the same reason as in ClassAdminMessages: the command's default case
                // reads WaitedFrom.Count.
                RaisePropertyChanged(() => SelectTypeCommand);
                RaisePropertyChanged(() => WaitedFrom);
            }
        }

        private EducationalNews _lastTappedNews;
        public EducationalNews LastTappedNews
        {
            get => _lastTappedNews;
            set
            {
                if (Equals(_lastTappedNews, value))
                    return;
                _lastTappedNews = value;
                RaisePropertyChanged(() => LastTappedNews);
            }
        }

        #endregion

        public SuperEducationalNewsViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            // Removing before adding keeps exactly one subscription of this handler for this
            // instance on the global event.
            GlobalData.Current.NotifyMessageComming -= Current_NotifyMessageComming;
            GlobalData.Current.NotifyMessageComming += Current_NotifyMessageComming;
            // Only unsubscribes here. The subscription to the collection itself happens in
            // LoadTeacherMessageList.
            GlobalData.Current.MessageList.CollectionChanged -= MessageList_CollectionChanged;
        }

        public void OnSessionClosed(string account)
        {
            // Forwards the account of the closed chat to GlobalData with false as the second
            // argument.
            GlobalData.Current.RaiseReadMessage(account, false);
        }

        public void OnCommentComplete(string dataId, string comment)
        {
        }

        public override Task Initialize()
        {
            // Runs on the calling thread; its own request is moved to a worker thread inside it.
            LoadMessages();
            // The three loaders are async void, so this task ends as soon as each one reaches its
            // first await. base.Initialize does not wait for any of them.
            Task.Run(() =>
            {
                LoadOrderForm();
                LoadHistoryInfo();
                LoadTeacherMessageList();
                return;
            });

            return base.Initialize();
        }

        private async void Current_NotifyMessageComming(MessageAttach m)
        {
            // Every other subtype is ignored.
            if (m.SubType != ImMessageSubType.ClassAdmin && m.SubType != ImMessageSubType.RequestVip)
                return;

            var result = await Task.Run(() =>
            {
                // Asks for the single request whose id came in the message Data, and keeps only
                // the first element of the returned array.
                var results = RestService.SendRequest(new Dictionary<string, string>
                {
                    { "op", "0" },
                    { "id", m.Data }
                }, "class", "man_request").Result;
                if (results.Code == RequestResultCode.Success)
                {
                    var retArray = JsonConvert.DeserializeObject<List<EducationalNews>>(results.Data.ToString());
                    if (retArray != null && retArray.Count > 0)
                        return retArray[0];
                }

                return null;
            });
            // Does nothing if the list has not loaded yet (null) or already holds an item with
            // that Id, so a repeated push does not add a duplicate.
            if (result != null && ClassAdminMessages != null && (!ClassAdminMessages.Any(x => x.Id == result.Id)))
                ClassAdminMessages.Insert(0, result);
        }

        public async void LoadMessages()
        {
            SelectEducationalNewsType = 1;
            // Assigning the property raises ClassAdminMessages and SelectTypeCommand changes once,
            // after the whole list is built.
            ClassAdminMessages = await Task.Run(() =>
            {
                // op 0 with no id returns all requests, unlike the per-id lookup in
                // Current_NotifyMessageComming.
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    { "op", "0" },
                }, "class", "man_request").Result;
                List<EducationalNews> messages;
                if (result.Code == RequestResultCode.Success)
                {
                    messages = JsonConvert.DeserializeObject<List<EducationalNews>>(result.Data.ToString());

                    if (messages == null)
                        messages = new List<EducationalNews>();

                    // Newest first by SendTime. A null deserialization result becomes an empty
                    // list before sorting.
                    messages = messages.OrderByDescending(x => x.SendTime).ToList();
                }
                else
                {
                    Message = "获取信息出错：" + result.Data;
                    ShowMessage = true;
                    messages = new List<EducationalNews>();
                }

                return new ObservableCollection<EducationalNews>(messages);
            });

            // Overrides the ShowMessage value set in the error branch: an empty list after a
            // failure still shows the message, now holding the error text.
            ShowMessage = ClassAdminMessages.Count == 0;
        }

        /// <summary>
        /// Every path leaves WaitedFrom non-null, which the default case of SelectTypeCommand
        /// relies on when it reads Count.
        /// </summary>
        public async void LoadOrderForm()
        {
            var result = await RestService.SendRequest(new Dictionary<string, string>
                {
                    { "op", "3" },
                }, "batch_vip", "get_one_key_batch_order");
            if (result.Code == RequestResultCode.Success)
            {
                var orderFormList = JsonConvert.DeserializeObject<OrderStatusFrom>(result.Data.ToString());

                // HaveWaited is true only when the response holds at least one waiting order. A
                // null object, a null list or an empty list all count as nothing waiting.
                if (orderFormList == null || orderFormList.WaitedList == null
                    || orderFormList.WaitedList.Count == 0)
                {
                    WaitedFrom = new List<OrderFormItem>();
                    HaveWaited = false;
                    return;
                }
                WaitedFrom = new List<OrderFormItem>(orderFormList.WaitedList);
                HaveWaited = true;
                return;
            }

            WaitedFrom = new List<OrderFormItem>();
            HaveWaited = false;
        }

        public async void LoadHistoryInfo()
        {
            // Assigning a new array, even with the same entries, fails the reference Equals check
            // in the setter. The Title and tab command notifications are therefore raised again.
            TitleValue = new string[] { "全部信息", "班级处理记录", "学校订阅记录", "订阅审核记录", "订单记录" };
            // Awaits the subscription history, so when called from the UI thread, as after
            // navigation, it does not wait synchronously.
            var result = await RestService.SendRequest(new Dictionary<string, string>
                {
                    { "daynum", "90" },
                }, "batch_vip", "get_school_order_detail");
            List<VIPCardNews> list = null;
            if (result.Code == RequestResultCode.Success)
            {
                list = JsonConvert.DeserializeObject<List<VIPCardNews>>(result.Data.ToString());
                // Both list and VipCardList get the sorted copy, newest CreateTimeStamp first. A
                // null result becomes empty.
                VipCardList = list = (list ?? new List<VIPCardNews>()).OrderByDescending(x => x.CreateTimeStamp).ToList();
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () => await DisplayAlert("错误", result.Data.ToString(), "确定"));
                VipCardList = new List<VIPCardNews>();
            }

            // This second request starts only after the first has finished, and it runs even when
            // the first one failed.
            var resultNews = await RestService.SendRequest(new Dictionary<string, string>
                {
                    { "daynum", "90" },
                }, "batch_vip", "get_request_and_batch_order");
            if (resultNews.Code == RequestResultCode.Success)
            {
                AllNews = JsonConvert.DeserializeObject<News>(resultNews.Data.ToString());

                if (AllNews != null)
                {
                    // Class records and orders are cast to the shared NewsItem base and merged.
                    // Sorting by TimeStamp descending interleaves them; for example, a class
                    // record at 300 and orders at 200 and 400 give 400, 300, 200.
                    var classInfoLists = AllNews.ClassInfoList.Cast<NewsItem>().ToList();
                    var ordersLists = AllNews.OrdersList.Cast<NewsItem>().ToList();
                    var newsList = new List<NewsItem>(classInfoLists);
                    newsList.AddRange(ordersLists);
                    ShowNewsList = newsList.OrderByDescending(a => a.TimeStamp).ToList();
                }
                else
                {
                    ShowNewsList = new List<NewsItem>();
                }
            }
            else
            {
                ShowNewsList = new List<NewsItem>();
            }
        }

        /// <summary>
        /// Raised after every tab move so the view can re-filter ShowNewsList for the new Title.
        /// </summary>
        public event Action FilterList;

        /// <summary>
        /// Starts at 4, the last title, and tab moves keep it within 1 to TitleValue.Length - 1.
        /// </summary>
        private int _Index = 4;
        private int Index
        {
            get => _Index;
            set
            {
                if (_Index == value)
                    return;
                _Index = value;
                // Title, ShowSatuts and both tab commands depend on Index, so all of them are
                // raised.
                RaisePropertyChanged(() => Title);
                RaisePropertyChanged(() => ShowSatuts);
                RaisePropertyChanged(() => LastTabCommand);
                RaisePropertyChanged(() => NextTabCommand);
                RaisePropertyChanged(() => Index);
            }
        }

        private string[] _titleValue = new string[] { "全部信息", "班级处理记录", "学校订阅记录", "订阅审核记录", "订单记录" };
        private string[] TitleValue
        {
            get => _titleValue;
            set
            {
                if (Equals(TitleValue, value))
                    return;
                _titleValue = value;
                RaisePropertyChanged(() => Title);
                RaisePropertyChanged(() => LastTabCommand);
                RaisePropertyChanged(() => NextTabCommand);
                RaisePropertyChanged(() => TitleValue);
            }
        }

        public string Title
        {
            // Indexes straight into the array. At the start, Index 4 gives the fifth entry.
            get { return TitleValue[Index]; }
        }
        private News _allNews;
        private News AllNews
        {
            get => _allNews;
            set
            {
                if (Equals(_allNews, value))
                    return;
                _allNews = value;
                RaisePropertyChanged(() => AllNews);
            }
        }

        private bool _isDean;
        private bool IsDean
        {
            get => _isDean;
            set
            {
                if (_isDean == value)
                    return;

                _isDean = value;
                RaisePropertyChanged(() => IsDean);
            }
        }
        private List<NewsItem> _showNewsList = new List<NewsItem>();
        public List<NewsItem> ShowNewsList
        {
            get => _showNewsList;
            set
            {
                if (Equals(ShowNewsList, value))
                    return;
                _showNewsList = value;
                RaisePropertyChanged(() => ShowNewsList);
            }
        }
        private List<VIPCardNews> _vipCardList;
        public List<VIPCardNews> VipCardList
        {
            get => _vipCardList;
            set
            {
                if (Equals(VipCardList, value))
                    return;
                _vipCardList = value;
                RaisePropertyChanged(() => VipCardList);
            }
        }

        /// <summary>
        /// Shifts Index down by one, so the reachable Index values 1 to 4 map to enum values 0 to
        /// 3.
        /// </summary>
        public ShowSatuts ShowSatuts => (ShowSatuts)(Index - 1);

        /// <summary>
        /// Only stores the chosen tab number for binding; no data is reloaded.
        /// </summary>
        public MvxCommand<int> OnSelectTabCommand => new MvxCommand<int>(select =>
        {
            SelectMessagesType = select;
        });

        public MvxCommand<int> SelectTypeCommand
        {
            get
            {
                return new MvxCommand<int>(obj =>
                {
                    SelectEducationalNewsType = obj;
                    // Case 1 sets the empty-state flag from the class requests, case 2 leaves it
                    // unchanged, and any other value uses the waiting orders.
                    switch (obj)
                    {
                        case 1:
                            {
                                ShowMessage = ClassAdminMessages.Count == 0;
                                break;
                            }
                        case 2:
                            break;
                        default:
                            {
                                ShowMessage = WaitedFrom.Count == 0;
                                break;
                            }
                    }
                });

            }
        }


        public Command LastTabCommand => new Command(() =>
        {
            // Wraps backward past 1 to the last index. With five titles, 1 goes to 4; otherwise,
            // for example, 3 goes to 2.
            if (Index == 1)
                Index = TitleValue.Length - 1;
            else
                Index--;
            FilterList?.Invoke();
        });

        public Command NextTabCommand => new Command(() =>
        {
            // Wraps forward from the last index back to 1. With five titles, 4 goes to 1, so index
            // 0 is never reached by these commands.
            if (Index == TitleValue.Length - 1)
                Index = 1;
            else
                Index++;
            FilterList?.Invoke();
        });

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (param, tcs) =>
                {
                    await Close();
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand ToOrderInformationCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // The detail page returns an OrderFormItem when it changed something, and only
                    // then are the order and history lists reloaded.
                    var result = await NavigationService.Navigate<SuperStudentListInformationViewModel,
                        object, object>(obj as OrderFormItem);
                    if (result != null && result is OrderFormItem)
                    {
                        LoadOrderForm();
                        LoadHistoryInfo();
                    }
                    tcs.SetResult(true);
                });
            }
        }


        public ICommand ItemTappedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Opens the accept/decline page. A non-null result means a request was handled
                    // there.
                    var result = await NavigationService.Navigate<SuperEducationOperateViewModel, EducationalNews, EducationalNews>(obj as EducationalNews);
                    if (result != null && result is EducationalNews)
                    {
                        // Removes the returned item at once so the row disappears before the
                        // reload finishes.
                        ClassAdminMessages.Remove(result);
                        if (ClassAdminMessages.Count == 0)
                            GlobalData.Current.RaiseSessionRemoved(result.MessageId);
                        // Both reloads are async void and run at the same time; the handled
                        // request also appears in the history.
                        LoadMessages();
                        LoadHistoryInfo();
                    }
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand NewsTappedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                {
                    // Passes the tapped item unchanged as the parameter of the history detail
                    // page, and does not use any result.
                    await NavigationService.Navigate<SuperHistoricalNewsShowViewModel, object>(a);
                    b.SetResult(true);
                });
            }
        }

        public ICommand TeacherTappedCommand
        {
            get
            {
                return new FreshAwaitCommand((item, tcs) =>
                {
                    // Items that are not TeacherInfo are ignored, but the command still completes.
                    if (item is TeacherInfo teacher)
                    {
                        // Passes this view model as the session callback, so closing the chat
                        // reaches OnSessionClosed.
                        DependencyService.Get<IMessagingManager>().StartP2PSession(teacher.Id, null, this, teacher.Name);
                    }

                    tcs.SetResult(true);
                });
            }
        }

    }
}
