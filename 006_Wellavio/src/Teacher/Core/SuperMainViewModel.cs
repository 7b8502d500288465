/*
 * Backs the teacher's home screen. Initialize first loads the course list, then, when online, runs
 * LoadData. LoadData fetches the teacher's role and profile, the dean's id and name and granted
 * courses, then the class list, and builds the other books from stored download state. The class
 * list is read again on each appearance after the first, on pull to refresh, on GlobalData's
 * ClassListChanged and after a login update. Every successful read replaces ClassList with a new
 * collection. The commands open the screens reached from here, and the dean button acts by role.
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
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 超级班课主界面
    /// Tab 0 lists the teacher's classes with today's completion, tab 1 holds the class
    /// management entries and the other books.
    /// </summary>
    public class SuperMainViewModel : NavigateViewModelBase, ISessionClosedCallback
    {
        #region 属性
        /// <summary>
        /// False until the first ViewAppeared. That call asks for the Android permissions; every
        /// later one reloads the classes instead.
        /// </summary>
        private bool _hasAppeared;
        /// <summary>
        /// Null until the profile request succeeds; UserInfoCommand does nothing while it is null.
        /// </summary>
        private TeacherInfo _teacher;
        /// <summary>
        /// Filled by GetDeanId and used as the chat title when a teacher opens a session with the
        /// dean; a failed lookup leaves the earlier name in place.
        /// </summary>
        private string _deanName = string.Empty;

        private bool _isDean;
        public bool IsDean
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

        /// <summary>
        /// A placeholder shown until LoadTeacherInfo picks the role text.
        /// </summary>
        private string _buttonText = "...";
        public string ButtonText
        {
            get => _buttonText;
            set
            {
                if (string.Equals(_buttonText, value, StringComparison.Ordinal))
                    return;
                _buttonText = value;
                RaisePropertyChanged(() => ButtonText);
            }
        }

        private int _selectClassType;
        /// <summary>
        /// 0 shows the class list, 1 the class management.
        /// </summary>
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

        /// <summary>
        /// The setter compares references. Each reload builds a new collection, so the change is
        /// always raised, and a screen handed the old instance keeps the old items.
        /// </summary>
        private ObservableCollection<SuperClassDetail> _classList = new ObservableCollection<SuperClassDetail>();
        /// <summary>
        /// The create, upgrade, transfer and delete screens get this same instance, so the
        /// selections they make are on these items.
        /// </summary>
        public ObservableCollection<SuperClassDetail> ClassList
        {
            get => _classList;
            set
            {
                if (Equals(ClassList, value))
                    return;
                _classList = value;
                RaisePropertyChanged(() => ClassList);
            }
        }

        /// <summary>
        /// The downloads of the other books, by course id.
        /// </summary>
        private readonly Dictionary<int, LibraryItem> _otherBookDownloads = new Dictionary<int, LibraryItem>();

        private List<BookInfo> _otherBookLibraries;
        public List<BookInfo> OtherBookLibraries
        {
            get => _otherBookLibraries;
            set
            {
                if (Equals(OtherBookLibraries, value))
                    return;
                _otherBookLibraries = value;
                RaisePropertyChanged(() => OtherBookLibraries);
            }
        }

        /// <summary>
        /// Set true by the refresh command; LoadClassList clears it at its end, whether or not the
        /// read succeeded.
        /// </summary>
        private bool _onRefreshClass;
        public bool OnRefreshClass
        {
            get => _onRefreshClass;
            set
            {
                if (_onRefreshClass == value)
                    return;
                _onRefreshClass = value;
                RaisePropertyChanged(() => OnRefreshClass);
            }
        }

        /// <summary>
        /// Set by Initialize and LoadData; LoadClassList clears it, or Initialize does when
        /// offline.
        /// </summary>
        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        #endregion

        #region 构造函数
        public SuperMainViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            LoginInfo.Updated -= LoginInfo_Updated;
            // LoginInfo.Updated is static, so this subscription reloads the whole screen on each
            // login update for as long as it stays hooked.
            LoginInfo.Updated += LoginInfo_Updated;
            // The class id the event carries is ignored; checkMessage is passed on to decide
            // whether the IM ids are registered.
            GlobalData.Current.ClassListChanged += (id, checkMessage) => LoadClassList(checkMessage);
        }
        #endregion

        public override async Task Initialize()
        {
            IsLoading = true;
            // Runs before LoadData because LoadOtherBooks filters HomeworkCourse.CourseList.
            await HomeworkCourse.SetCourseUnitList(true);
            // LoadData is async void and not awaited, so base.Initialize goes on while the
            // requests are still running.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                LoadData();
            else
                IsLoading = false;
            await base.Initialize();
        }

        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            // A one-shot flag: the first appearance after it is set turns it into the stored
            // AutoLogin setting.
            if (WellavioAppStart.ReadyForAutoLogin)
            {
                WellavioAppStart.ReadyForAutoLogin = false;
                Settings.AutoLogin = true;
            }
            // Coming back from the screens opened here, the classes are read again, since those
            // screens may have changed them.
            if (_hasAppeared)
            {
                LoadClassList();
            }
            else
            {
                _hasAppeared = true;
                // The permission and notification requests run once, on Android only.
                if (Device.RuntimePlatform == Device.Android)
                {
                    await DependencyService.Get<IFileHelper>().RequestZxingPermission();
                    DependencyService.Get<IMessagingManager>().RequestEnableNotify();
                }
            }
        }

        #region 加载数据
        void LoginInfo_Updated()
        {
            LoadData();
            // Clears the stored user messages after starting the reload; the reload runs on
            // without being awaited.
            GlobalData.Current.ClearUserMessage();
        }

        async void LoadData()
        {
            IsLoading = true;
            // Not awaited, so the other books load alongside the network calls.
            LoadOtherBooks();
            // The three steps run in order off the UI thread. LoadClassList starts only after all
            // three, so the role and dean id are known first.
            await Task.Run(async () =>
            {
                await LoadTeacherInfo();
                await GetDeanId();
                (DbHelper.DB as TeacherDbHelper).UpdateGrantedCourseForCurrentUser(LoginInfo.Current.Id);
            });
            LoadClassList();
        }

        async Task LoadTeacherInfo()
        {
            // Only the reply "1" counts as dean.
            var roleResult = await RestService.SendRequest(null, "teacher", "is_admin");
            // Any failure, or any reply other than "1", makes the user a plain teacher.
            IsDean = roleResult.Code == RequestResultCode.Success && roleResult.Data.ToString() == "1";
            LoginInfo.RoleType = IsDean ? RoleType.Dean : RoleType.Teacher;
            ButtonText = IsDean ? "教务管理" : "联系教务长";

            // A failed reply keeps the previous _teacher and global user data.
            var result = await RestService.SendRequest(new Dictionary<string, string> { { "ope", "0" } }, "teacher", "info");
            if (result.Code == RequestResultCode.Success)
            {
                _teacher = JsonConvert.DeserializeObject<TeacherInfo>(result.Data.ToString());
                GlobalData.Current.CurrentHeadImage = _teacher.HeadImage;
                GlobalData.Current.CurrentUserName = _teacher.Name;
                GlobalData.Current.CurrentUserPhone = _teacher.Username;
                // The login's id replaces whatever id the reply carried.
                _teacher.Id = LoginInfo.Current.Id;
            }
            else
            {
                ToastManager.ShowError(result.Data.ToString());
            }
        }

        /// <summary>
        /// DeanId is reset to empty on any failure or empty reply, so empty means no dean.
        /// </summary>
        async Task GetDeanId()
        {
            var result = await RestService.SendRequest(null, "teacher", "dean_id");
            if (result.Code == RequestResultCode.Success && !string.IsNullOrEmpty(result.Data?.ToString()))
            {
                // The reply is read as an object with string fields id and name.
                var deanInfo = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), new { id = string.Empty, name = string.Empty });
                GlobalData.Current.DeanId = deanInfo.id;
                _deanName = deanInfo.name;
            }
            else
            {
                // An empty DeanId makes DeanCommand try the lookup once more before giving up.
                GlobalData.Current.DeanId = string.Empty;
            }
        }

        async void LoadClassList(bool checkMessage = false)
        {
            // The request is waited on synchronously inside the background task, and the result is
            // returned to the UI side.
            var list = await Task.Run(() =>
            {
                // Signed out meanwhile (log out pops back here first): nothing to read.
                var login = LoginInfo.Current;
                // A null result keeps the classes already shown.
                if (login == null)
                    return null;
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    {"teacher_id", login.Id }
                }, "super_homework", "get_class_day_complete2").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    List<SuperClassDetail> data = null;
                    // A success with empty data yields an empty list, which clears the shown
                    // classes. Under the sort below, ranks 1/id 7, 1/id 3 and 0/id 9 come out as
                    // 9, 3, 7.
                    if (!string.IsNullOrEmpty(result.Data.ToString()))
                    {
                        data = JsonConvert.DeserializeObject<List<SuperClassDetail>>(result.Data.ToString());
                    }
                    // Sorted by Ranking, with Id as the tie-break, as the class lists beside it.
                    return (data ?? new List<SuperClassDetail>()).OrderBy(x => x.Ranking).ThenBy(x => x.Id).ToList();
                }
                // A 401 is the forced re-login's to show.
                if (result.Code != RequestResultCode.Unauthorized)
                    ToastManager.ShowError(result.Data.ToString());
                // Unauthorized falls through here too, without a toast.
                return null;
            });
            // A failed reload keeps the classes already shown.
            if (list != null)
            {
                ClassList = new ObservableCollection<SuperClassDetail>(list);
                // Only an event-driven reload with classes passes their IM ids to GlobalData.
                if (checkMessage && list.Count > 0)
                    GlobalData.Current.SetClassIds(list.Select(x => x.ImId).ToList());
            }
            OnRefreshClass = false;
            IsLoading = false;
        }

        /// <summary>
        /// The other books are the courses of type 11 (学前测评); their state is the one stored
        /// for their download. They are the loaded books their downloads fill.
        /// </summary>
        async void LoadOtherBooks()
        {
            // A new list each call, so the reference-checked setter always raises the change.
            var books = new List<BookInfo>();
            foreach (var course in HomeworkCourse.CourseList.Where(x => x.TypeId == 11))
            {
                // Courses are read one at a time; each awaits its stored download record.
                var stored = await DbHelper.DB.GetDownloadResource(course.Id, ResourceType.OtherBook);
                // An already loaded BookInfo is reused, so its state is shared with every other
                // place holding it.
                var book = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.OtherBook);
                if (book == null)
                {
                    book = new BookInfo(course.Id, ResourceType.OtherBook) { Name = course.CourseName };
                    LibraryPageViewModelBase.AddLoadedResource(book);
                }
                // A course with no stored record starts as NeedDownload.
                book.CurrentState = stored?.CurrentState ?? BookState.NeedDownload;
                books.Add(book);
            }
            OtherBookLibraries = books;
        }
        #endregion

        #region 扫码
        async void SetScanResult(string code)
        {
            // Codes without this prefix never reach the server.
            if (!code.StartsWith("ONLY://"))
            {
                await DisplayAlert("错误", "口袋家教无法识别该二维码", "确定");
                return;
            }
            // The whole code, prefix included, is UTF-8 encoded and sent as Base64.
            byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(code);
            var param = new Dictionary<string, string> { { "qrcodestring", Convert.ToBase64String(textBytes, 0, textBytes.Length) } };
            var result = await RestService.SendRequest(param, "qrcode", "scan_qrcode");
            if (result.Code != RequestResultCode.Success)
            {
                await DisplayAlert("错误", result.Data.ToString(), "确定");
                return;
            }
            try
            {
                var scan = JsonConvert.DeserializeObject<ScanCodeServerResult>(result.Data.ToString());
                switch (scan.CodeType)
                {
                    case CodeOperationType.DesktopLogin:
                        await NavigationService.Navigate<CodeProcessViewModel, object[]>(new object[] { scan.CodeType, scan.Data });
                        break;
                    case CodeOperationType.CoursewareCodeContent:
                        // Contents win over Videos; if both are empty or null, nothing opens and
                        // no alert shows.
                        var ss = JsonConvert.DeserializeObject<ServerQrCodeData>(scan.Data.ToString());
                        if (ss.Contents != null && ss.Contents.Count > 0)
                            await NavigationService.Navigate<CodeProcessViewModel, object[]>(new object[] { scan.CodeType, ss });
                        else if (ss.Videos != null && ss.Videos.Count > 0)
                            await NavigationService.Navigate<WebViewModel, string>(string.Format("{0}index.php?m=rest&c={1}&a={2}{3}", "https://learning-portal.example/", "share", "play_video", "&vid=" + ss.Videos[0].VideoId + "&p=" + CommonConstant.GetRuntimePlatformCode()));
                        break;
                    default:
                        // Any other code type gets the no-content alert.
                        await DisplayAlert("提示", "没有相应的内容可查看", "确定");
                        break;
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Closing a chat session marks that account's messages as read.
        /// </summary>
        public void OnSessionClosed(string account)
        {
            GlobalData.Current.RaiseReadMessage(account, true);
        }

        public void OnCommentComplete(string account, string comment)
        {
        }

        #region 命令
        /// <summary>
        /// Each command property builds a new command on every read. Each body here completes tcs
        /// on every path, early returns included.
        /// </summary>
        public ICommand UserInfoCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (_teacher != null)
                await NavigationService.Navigate<SuperUserInformationsViewModel, TeacherInfo>(_teacher);
            tcs.SetResult(true);
        });

        /// <summary>
        /// A teacher talks to the dean. The dean sets up the team first while it has no teacher,
        /// then picks the news or the team.
        /// </summary>
        public ICommand DeanCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Checked first, so neither role's branch runs offline.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                ToastManager.ShowError("没有网络连接");
                tcs.SetResult(true);
                return;
            }
            if (IsDean)
            {
                // op 0 asks for the dean's team.
                var result = await RestService.SendRequest(new Dictionary<string, string> { { "op", "0" } }, "teacher", "man_team");
                if (result.Code != RequestResultCode.Success)
                {
                    await DisplayAlert("错误", result.Data.ToString(), "确定");
                }
                else if (JsonConvert.DeserializeAnonymousType(result.Data.ToString(), new { list = new List<TeacherInfo>() })?.list?.Any() != true)
                {
                    // A failed parse, a missing list or an empty list all count as no team, which
                    // opens the first landing with true.
                    await NavigationService.Navigate<SuperDeanFirstLandingViewModel, bool>(true);
                }
                else
                {
                    // Cancel or any other answer opens nothing.
                    var choice = await DisplayActionSheet(null, "取消", null, "教务信息", "我的教务组");
                    if (choice == "教务信息")
                        await NavigationService.Navigate<SuperEducationalNewsViewModel>();
                    else if (choice == "我的教务组")
                        await NavigationService.Navigate<SuperTeacherManageViewModel, bool>();
                }
            }
            else
            {
                // The lookup is retried once; the toast shows only if the id is still empty.
                if (string.IsNullOrEmpty(GlobalData.Current.DeanId))
                    await GetDeanId();
                if (string.IsNullOrEmpty(GlobalData.Current.DeanId))
                    ToastManager.ShowError("没有相应教务长信息");
                else
                    DependencyService.Get<IMessagingManager>().StartP2PSession(GlobalData.Current.DeanId, null, this, _deanName);
            }
            tcs.SetResult(true);
        });

        public ICommand CodeScanCommand => new MvxAsyncCommand(async () =>
        {
            // An empty or null result means the scan was left without a code.
            var strResult = await NavigationService.Navigate<CodeScanViewModel, string>();
            if (!string.IsNullOrEmpty(strResult))
                SetScanResult(strResult);
        });

        public ICommand MessageCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await NavigationService.Navigate<SuperMessageListViewModel>();
            tcs.SetResult(true);
        });

        public ICommand SettingCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // A cleared cache changes the state of the other books.
            if (await NavigationService.Navigate<SuperSettingViewModel, bool>())
                LoadOtherBooks();
            // Completed whether or not the setting screen reported a change.
            tcs.SetResult(true);
        });

        public MvxCommand<int> OnSelectTabCommand => new MvxCommand<int>(select =>
        {
            // The tab index is stored as given; the setter raises only on a change.
            SelectClassType = select;
        });

        public ICommand RefeshClassCommand => new Command(() =>
        {
            OnRefreshClass = true;
            // Not awaited; OnRefreshClass stays true until the reload ends.
            LoadClassList();
        });

        public ICommand CreateClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // An account that is not yet active gets only the alert.
            if (!LoginInfo.Current.Actived)
            {
                await DisplayAlert("提示", "需要先由学校负责人激活您的账号才能创建班级哦~", "确定");
                tcs.SetResult(true);
                return;
            }
            await NavigationService.Navigate<SuperCreateClassViewModel>();
            tcs.SetResult(true);
        });

        public ICommand UpgradeClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // The live ClassList instance is passed, so that screen works on the same items shown
            // here.
            await NavigationService.Navigate<SuperUpgradeClassViewModel, ObservableCollection<SuperClassDetail>>(ClassList);
            tcs.SetResult(true);
        });

        public ICommand TransferClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await NavigationService.Navigate<SuperTransferClassViewModel, ObservableCollection<SuperClassDetail>>(ClassList);
            tcs.SetResult(true);
        });

        public ICommand DeleteClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await NavigationService.Navigate<SuperDeleteClassViewModel, ObservableCollection<SuperClassDetail>>(ClassList);
            tcs.SetResult(true);
        });

        /// <summary>
        /// Opens an other book once it is on the device; one that is not yet is downloaded as
        /// the class books are. A book tapped while it downloads shows the download.
        /// </summary>
        public ICommand OpenOtherBookCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (obj is BookInfo book)
            {
                // CanOpen opens the book's contents without any download check.
                if (book.CurrentState == BookState.CanOpen)
                    await NavigationService.Navigate<SuperSelectOtherBookContentViewModel, BookInfo>(book);
                else if (_otherBookDownloads.TryGetValue(book.CourseId, out var download) && download.DownloadInfo.IsDownloading)
                    await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(download);
                else if (await DisplayAlert("资源未下载", "是否下载当前册别资源", "下载", "暂不下载"))
                {
                    // A new LibraryItem replaces any earlier entry for the course, starting from
                    // the book's current state.
                    download = _otherBookDownloads[book.CourseId] = new LibraryItem { ItemId = book.CourseId, ItemName = book.Name, State = book.CurrentState };
                    // The status screen opens only when GetDownload returns true.
                    if (await SuperBookDownloadViewModel.Instance.GetDownload(download))
                        await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(download);
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// 班级情况: the class opened by its id, so it can be edited.
        /// </summary>
        public ICommand ClassInfoCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (obj is SuperClassDetail detail)
                await NavigationService.Navigate<SuperClassInfoViewModel, object, ClassEditInfo?>(detail.Id);
            tcs.SetResult(true);
        });

        /// <summary>
        /// 查看班级练习情况
        /// </summary>
        public ICommand TapClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // The whole SuperClassDetail is handed on, not just its id.
            if (obj is SuperClassDetail detail)
                await NavigationService.Navigate<SuperCheckHomeworkStatusViewModel, SuperClassDetail>(detail);
            tcs.SetResult(true);
        });
        #endregion
    }
}
