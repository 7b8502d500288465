/*
 * Backs a teacher screen that shows a message list and a class roster. Initialize loads stored
 * messages into GlobalData.Current.MessageList, keeps ShowMessage in step with whether that list
 * is empty, then requests the server's "teacher"/"class_list_detail" data and flattens it into one
 * ClassDetailAll row per student. The message commands find an entry by session id and either
 * start a messaging session or navigate, depending on its SessionType. This view model is passed
 * to IMessagingManager as the ISessionClosedCallback, so closing a session reports back through
 * OnSessionClosed. State is shared through GlobalData.Current: its MessageList collection and its
 * ClassListChanged event.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Commands;

using Newtonsoft.Json;

using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;

using Xamarin.Forms;
using Syncfusion.DataSource.Extensions;

namespace Wellavio.Teacher.Core
{
    public class SuperMessageListViewModel : NavigateViewModelBase, ISessionClosedCallback
    {
        /// <summary>
        /// Index of the selected tab, set by OnSelectTabCommand; it starts at 0.
        /// </summary>
        int _SelectMessagesType = 0;
        public int SelectMessagesType
        {
            get
            {
                return _SelectMessagesType;
            }
            set
            {
                if (_SelectMessagesType != value)
                {
                    _SelectMessagesType = value;
                    RaisePropertyChanged(() => SelectMessagesType);
                }
            }
        }

        /// <summary>
        /// Default placeholder text, shown while ShowMessage is true.
        /// </summary>
        String _Message = "暂时还没有信息";


        /// <summary>
        /// Starts true so the placeholder is visible until LoadData has counted the messages.
        /// </summary>
        bool _ShowMessage = true;

        public SuperMessageListViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            // The handler is attached in the constructor and detached in ViewDestroy once the
            // view is finishing.
            GlobalData.Current.ClassListChanged += LoadClassList;
        }

        /// <summary>
        /// The handler is detached only when viewFinishing is true. A destroy that does not finish
        /// the view keeps the subscription, so the roster still reloads on later ClassListChanged
        /// events.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
            {
                GlobalData.Current.ClassListChanged -= LoadClassList;
            }
            base.ViewDestroy(viewFinishing);
        }

        List<TeacherList> _expandedItems;

		/// <summary>
		/// LoadData runs synchronously first, so MessageList and ShowMessage are set before the
		/// roster request starts. LoadClassList then runs on a worker thread with its default
		/// arguments, so checkMessage is false and SetClassIds is not called from here.
		/// </summary>
		public override async Task Initialize()
		{
            LoadData();

            await Task.Run(async () =>
            {
                LoadClassList();
            });
        }
		
        /// <summary>
        /// Each read of the property builds a new command; the int parameter is stored as the
        /// selected tab.
        /// </summary>
        public MvxCommand<int> OnSelectTabCommand => new MvxCommand<int>((int select) =>
         {
            SelectMessagesType = select;
        });

 

        /// <summary>
        /// Closes this view model and, once the close has been awaited, completes the command's
        /// completion source with true.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a,b) =>
        {
            await base.Close(); b.SetResult(true);
        });

        #region Data
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                if (String.Equals(_Message, value, StringComparison.Ordinal))
                    return;

                _Message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        public bool ShowMessage
        {
            get
            {
                return _ShowMessage;
            }
            set
            {
                if (_ShowMessage == value)
                    return;

                _ShowMessage = value;
                RaisePropertyChanged(() => ShowMessage);
            }
        }

        /// <summary>
        /// Does nothing while ToClassViewModel.IsLoading is true, but it still completes the
        /// command so the caller is not left waiting.
        /// </summary>
        public ICommand OpenMessageCommand
        {
            get
            {
                return new FreshAwaitCommand(async (id, tcs) =>
                {
                    if (ToClassViewModel.IsLoading)
                    {
                        tcs.SetResult(true);
                        return;
                    }

                    // The command parameter is matched by its ToString() against SessionId. When
                    // nothing matches, nothing opens and the command just completes.
                    var data = GlobalData.Current.MessageList.FirstOrDefault(x => x.SessionId == id.ToString());
                    if (data != null)
                    {
                        // P2P sessions pass FromName as the display name, and team sessions pass
                        // none. A SessionType not listed here falls through without action.
                        switch(data.MessageType)
                        {
                            case Shared.Model.SessionType.P2P:
                                DependencyService.Get<IMessagingManager>().StartP2PSession(data.SessionId, null, this, data.FromName);
                                break;

                            case Shared.Model.SessionType.Team:
                                DependencyService.Get<IMessagingManager>().StartTeamSession(data.SessionId, null, this);
                                break;
                            case Shared.Model.SessionType.SystemNotify:
                            case Shared.Model.SessionType.RequestAdmin:
                                // The system message page returns a result. Only a
                                // CommonMessageContentDetails whose ContentType is TYPE_URL leads
                                // on to the web view with its AttachData; any other result,
                                // including null, ends here.
                                var content = await NavigationService.Navigate<SystemMessageViewModel, MessageListItem, CommonMessageContentDetails>(data);
                                if (content is CommonMessageContentDetails x && x.ContentType == CommonMessageContentDetails.TYPE_URL)
                                {
                                    await NavigationService.Navigate<WebViewModel, string>(x.AttachData);
                                }
                                break;
                            case Shared.Model.SessionType.RequestVip:
                                await NavigationService.Navigate<StudentListInformationViewModel, object>(data);
                                break;
                        }
                    }

                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// The entry is removed from the in-memory list before the database row is deleted. The
        /// removal fires CollectionChanged, which updates ShowMessage at once.
        /// </summary>
        public ICommand DeleteMessageCommand
        {
            get
            {
                return new FreshAwaitCommand(async (id, tcs) =>
                {
                    var data = GlobalData.Current.MessageList.FirstOrDefault(x => x.SessionId == id.ToString());
                    if (data != null)
                    {
                        GlobalData.Current.MessageList.Remove(data);
                        await DbHelper.DB.DeleteData(data);
                    }

                    tcs.SetResult(true);
                });
            }
        }
        public ICommand LoadDataCommand => new MvxCommand(LoadData);

        /// <summary>
        /// Also reachable through LoadDataCommand. After loading, ShowMessage reflects the count,
        /// and the CollectionChanged handler keeps it current.
        /// </summary>
        private void LoadData()
        {
            GlobalData.Current.LoadMessageData();

            ShowMessage = GlobalData.Current.MessageList.Count == 0;
            GlobalData.Current.MessageList.CollectionChanged += MessageList_CollectionChanged;

            GlobalData.Current.ClearUserMessage();
            GlobalData.Current.CheckClassMessage();
        }

        /// <summary>
        /// Recomputes emptiness on every kind of change (add, remove or reset) rather than
        /// inspecting the event arguments.
        /// </summary>
        private void MessageList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            
            ShowMessage = GlobalData.Current.MessageList.Count == 0;
        }

        /// <summary>
        /// Called by the messaging manager when a session started with this callback closes; the
        /// account is forwarded to RaiseReadMessage.
        /// </summary>
        public void OnSessionClosed(string account)
        {
            GlobalData.Current.RaiseReadMessage(account);
        }

        /// <summary>
        /// A null or empty comment sends nothing. Otherwise id and content are posted to
        /// "homework"/"title_answer", and the returned task is not awaited.
        /// </summary>
        public void OnCommentComplete(string id, string comment)
        {
            if (!string.IsNullOrEmpty(comment))
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("id", id);
                dic.Add("content", comment);

                RestService.SendRequest(dic, "homework", "title_answer");
            }
        }
        #endregion


        public List<TeacherList> ExpandedItems
        {
            get
            {
                return _expandedItems;
            }

            set
            {
                if (object.Equals(this.ExpandedItems, value))
                    return;

                _expandedItems = value;

                RaisePropertyChanged(() => this.ExpandedItems);
            }
        }

        List<ClassDetailAll> _classList;

        /// <summary>
        /// Equality here is object.Equals, which for a List is reference equality. Assigning a new
        /// list always raises the change, while changing the current list in place raises none.
        /// </summary>
        public List<ClassDetailAll> ClassList
        {
            get
            {
                return _classList;
            }

            set
            {
                if (object.Equals(this.ClassList, value))
                    return;

                _classList = value;

                RaisePropertyChanged(() => this.ClassList);
            }
        }
        /// <summary>
        /// Builds a fresh list on every call. On a failed request, or on empty data, an empty list
        /// is assigned, which clears the roster. When checkMessage is true, each row's ImId is
        /// passed to SetClassIds. A class with two students yields two rows that share one
        /// ClassDetail, so its ImId appears twice in that list.
        /// </summary>
        async void LoadClassList(int selId = 0, bool checkMessage = false)
        {
            //请求列表
            var result = await RestService.SendRequest(null, "teacher", "class_list_detail", false);

            var classList = new List<ClassDetailAll>();
            // These single-element lists are templates only: DeserializeAnonymousType takes their
            // element type to shape the parsed JSON. The expected data is an array of classes,
            // each with an optional student_list array.
            var _student_list = new[] { new
                     {
                        id = string.Empty,
                        username = string.Empty,
                        head_url = string.Empty,
                        student_remark = string.Empty,
                    } }.ToList();

            var _teacher_list = new[] {new
                       {
                       class_id = string.Empty,
                       class_name = string.Empty,
                       im_id = string.Empty,
                       course_id = string.Empty,
                       student_list = _student_list,
                   }
                }.ToList();

            if (result.Code == RequestResultCode.Success)
            {
                // Empty response data is skipped, leaving classList empty.
                if (!string.IsNullOrEmpty(result.Data.ToString()))
                {
                    _teacher_list = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), _teacher_list);

                    foreach (var item in _teacher_list)
                    {
                        // A class whose student_list is null still gets one placeholder row with
                        // Id "-1", so the class still appears once the rows are grouped.
                        // Convert.ToInt32 gives 0 for a null class_id or course_id and throws
                        // FormatException for text that is not numeric.
                        if (item.student_list == null)
                        {
                            classList.Add(new ClassDetailAll()
                            {
                                ClassInfo = new ClassDetail()
                                {
                                    ClassName = item.class_name,
                                    Id = Convert.ToInt32(item.class_id),
                                    ImId = item.im_id,
                                    CourseId = Convert.ToInt32(item.course_id)
                                },
                                Id = "-1",
                                Username = string.Empty,
                                HeadImage = string.Empty
                            });
                        }
                        else
                        {
                            // One ClassDetail per class: the roster is grouped by it.
                            var classInfo = new ClassDetail()
                            {
                                ClassName = item.class_name,
                                Id = Convert.ToInt32(item.class_id),
                                ImId = item.im_id,
                                CourseId = Convert.ToInt32(item.course_id),
                            };
                            foreach (var item2 in item.student_list)
                            {
                                // Students with no head_url get the bundled image "grxx_tx.png".
                                classList.Add(new ClassDetailAll()
                                {
                                    ClassInfo = classInfo,
                                    Id = item2.id,
                                    Username = item2.username,
                                    HeadImage = string.IsNullOrEmpty(item2.head_url) ? "grxx_tx.png" : item2.head_url,
                                    Remark = item2.student_remark
                                });
                            }
                        }
                    }
                }
            }
            else
            {
                string.Concat("错误：", result.Data.ToString());
            }

            // The roster is filled off the UI thread: the list shows once it is whole.
            ClassList = classList;
            // The Count check keeps an empty roster from being passed to SetClassIds.
            if (checkMessage && ClassList.Count > 0)
            {
                GlobalData.Current.SetClassIds(ClassList.Select(x => x.ClassInfo.ImId).ToList());
            }
        }

        /// <summary>
        /// A StudentInfo row extended with its class. ClassInfo is serialized as "class_info", and
        /// a null value is left out.
        /// </summary>
        [JsonObject]
        public class ClassDetailAll : StudentInfo
        {
            ClassDetail _ClassInfo;
            [JsonProperty(PropertyName = "class_info", NullValueHandling = NullValueHandling.Ignore)]
            public ClassDetail ClassInfo
            {
                get
                {
                    return _ClassInfo;
                }

                set
                {
                    if (object.Equals(this.ClassInfo, value))
                        return;

                    _ClassInfo = value;

                    RaisePropertyChanged(() => this.ClassInfo);
                }
            }
        }

        /// <summary>
        /// Ignores any parameter that is not a ClassDetailAll. Otherwise it opens a one-to-one
        /// session keyed by the student Id, using Remark as the display name.
        /// </summary>
        public ICommand OpenStudentMessageCommand
        {
            get
            {
                return new FreshAwaitCommand((item, tcs) => {
                    
                    if (item is ClassDetailAll classDetailAll)
                    {
                        DependencyService.Get<IMessagingManager>().StartP2PSession(classDetailAll.Id, null, this, classDetailAll.Remark);
                    }
                    
                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// Expects a grouping result whose Key is the ClassDetail shared by the rows of one class.
        /// That class's ImId becomes the team session id; a parameter that is not a GroupResult
        /// only completes the command.
        /// </summary>
        public ICommand ClassMessageCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) => {

                    GroupResult grp = obj as GroupResult;
                    if (grp == null)
                    {
                        tcs.SetResult(true);
                        return;
                    }

                    ClassDetail info = grp.Key as ClassDetail;
                    DependencyService.Get<IMessagingManager>().StartTeamSession(info.ImId, null, this);

                    tcs.SetResult(true);
                });
            }
        }
    }
}
