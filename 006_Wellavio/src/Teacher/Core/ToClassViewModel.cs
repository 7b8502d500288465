/*
 * Drives a teacher's home tab: it loads the teacher profile, role, dean contact and class list
 * from the REST service, and keeps one class selected for the action commands. Loading starts in
 * Initialize or when login info changes, and runs LoadTeacherInfo, LoadClassList and GetDeanId on
 * a background task. Pos is the selected index; its setter calls OnPosChanged, which mirrors the
 * choice into the static SelectedClass and each item's IsSelected flag. The commands read
 * SelectedClass and open other view models, some of which return data that is patched back into
 * ClassList. QR codes are checked for a prefix, sent to the server and dispatched by the type the
 * server returns.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class ToClassViewModel : NavigateTabbedChildViewModelBase, ISessionClosedCallback
    {
        /// <summary>
        /// Values for the two ways a class list can be shown, as tiles or as rows.
        /// </summary>
        internal const int CLASS_LIST_MODE_TILE = 0;
        internal const int CLASS_LIST_MODE_LIST = 1;
        //---
        private bool _noClass;
        private TeacherInfo _teacher;
        private List<ClassDetail> _classList;
        private int _pos;
        private bool _isDean;
        /// <summary>
        /// Initial placeholders shown before the role and class list requests finish.
        /// </summary>
        private string _buttonText = "...";
        private string _textMessage = "加载中...";
        /// <summary>
        /// Set only when the dean lookup succeeds with data, so a later failed lookup keeps the
        /// previous name.
        /// </summary>
        private string _deanName = string.Empty;
        //---
        internal static ClassDetail SelectedClass { get; set; }

        //--------
        public bool NoClass
        {
            get { return _noClass; }
            set
            {
                if (_noClass == value)
                    return;
                _noClass = value;
                RaisePropertyChanged(nameof(NoClass));
            }
        }
        public TeacherInfo Teacher
        {
            get { return _teacher; }
            set
            {
                if (Equals(_teacher, value))
                    return;
                _teacher = value;
                RaisePropertyChanged(nameof(Teacher));
            }
        }
        public List<ClassDetail> ClassList
        {
            get { return _classList; }
            set
            {
                if (Equals(ClassList, value))
                    return;
                _classList = value;
                // Every getter of SelectListClassCommand builds a new command, so raising its
                // change makes bindings fetch a fresh command along with the new list.
                RaisePropertyChanged(nameof(SelectListClassCommand));
                RaisePropertyChanged(nameof(ClassList));
            }
        }
        public int Pos
        {
            get { return _pos; }
            set
            {
                if (_pos == value)
                    return;
                _pos = value;
                // Runs before the Pos change is raised, so SelectedClass is already updated when
                // bound views react to Pos.
                OnPosChanged();
                RaisePropertyChanged(nameof(Pos));
            }
        }
        public bool IsDean
        {
            get { return _isDean; }
            set
            {
                if (_isDean == value)
                    return;
                _isDean = value;
                RaisePropertyChanged(nameof(IsDean));
            }
        }
        public string ButtonText
        {
            get { return _buttonText; }
            set
            {
                if (string.Equals(_buttonText, value, StringComparison.Ordinal)) return;
                _buttonText = value;
                RaisePropertyChanged(nameof(ButtonText));
            }
        }
        public string TextMessage
        {
            get { return _textMessage; }
            set
            {
                if (string.Equals(_textMessage, value, StringComparison.Ordinal)) return;
                _textMessage = value;
                RaisePropertyChanged(nameof(TextMessage));
            }
        }
        /// <summary>
        /// Static and shared: set while a load runs and cleared at the end of LoadClassList;
        /// AddClassCommand ignores taps while it is true.
        /// </summary>
        public static bool IsLoading { get; set; } = false;
        //---
        public ToClassViewModel(IMvxNavigationService service) : base(service)
        {
            // Removing before adding keeps this instance from being registered twice on the static
            // event.
            LoginInfo.Updated -= LoginInfo_Updated;
            LoginInfo.Updated += LoginInfo_Updated;
            // Any raise of the global class-list change reloads the list through LoadClassList.
            GlobalData.Current.ClassListChanged += LoadClassList;
        }
        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            // A one-shot flag: it is consumed on the first appearance after start-up and turns on
            // the persisted auto-login setting.
            if (WellavioAppStart.ReadyForAutoLogin)
            {
                WellavioAppStart.ReadyForAutoLogin = false;
                Settings.AutoLogin = true;
            }
        }
        public override async Task Initialize()
        {
            IsLoading = true;
            // Course units are prepared before anything else, even when offline.
            await HomeworkCourse.SetCourseUnitList(false);
            // Offline, no load runs, so IsLoading must be cleared here; online, LoadClassList
            // clears it when it finishes.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                LoadData();
            else
                IsLoading = false;
            await base.Initialize();
        }

        /// <summary>
        /// Relies on ClassList being non-null; only Pos below zero is handled here, so callers must
        /// keep Pos below the list count, as LoadClassList does by clamping.
        /// </summary>
        public void OnPosChanged()
        {
            if (Pos >= 0 && ClassList.Count > 0)
            {
                SelectedClass = ClassList[Pos];
                // Marks exactly the selected item by reference, clearing the flag on every other
                // item.
                ClassList.ForEach((x) => x.IsSelected = x == SelectedClass);
            }
            else
                SelectedClass = null;
        }

        public async void SetScanResult(string code)
        {
            // Codes without the expected prefix are rejected locally and never reach the server.
            if (!code.StartsWith("ONLY://"))
            {
                await DisplayAlert("错误", "口袋家教无法识别该二维码", "确定");
                return;
            }
            //else
            {
                // The whole scanned text, prefix included, is UTF-8 encoded and sent as Base64
                // under one form key.
                byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(code);
                string base64String = Convert.ToBase64String(textBytes, 0, textBytes.Length);
                var param = new Dictionary<string, string> { { "qrcodestring", base64String } };
                var result = await RestService.SendRequest(param, "qrcode", "scan_qrcode");
                if (result.Code == RequestResultCode.Success)
                    ProcessScanResult(result.Data);
                else
                    await DisplayAlert("错误", result.Data.ToString(), "确定");
            }
        }

        /// <summary>
        /// Each viewer may return another selection to open, so this recurses until a viewer
        /// returns nothing or a type with no case here.
        /// </summary>
        async Task OpenCourseContent(CourseContentSelection data)
        {
            // Waits half a second before forcing portrait when the request came from a landscape
            // screen.
            if (data.FromLandscape)
            {
                await Task.Delay(500);
                DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
            }
            switch (data.ResourceType)
            {
                case ResourceType.Workbook:
                    // The exercise screen returns a plain object; only a CourseContentSelection
                    // leads to another open.
                    var rs = await NavigationService.Navigate<ExerciseViewModel, HomeworkType, object>(new HomeworkType { Type = 0, CourseID = data.CourseId, UnitID = data.UnitId });
                    if (rs is CourseContentSelection s)
                        await OpenCourseContent(s);
                    break;
                case ResourceType.Ebook:
                    CourseContentSelection ds;
                    // Phones and tablets get different e-book screens; both take and return the
                    // same selection type.
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        ds = await NavigationService.Navigate<EBookPhoneViewModel, CourseContentSelection, CourseContentSelection>(data);
                    }
                    else
                    {
                        ds = await NavigationService.Navigate<EBookTabletViewModel, CourseContentSelection, CourseContentSelection>(data);
                    }
                    await OpenCourseContent(ds);
                    break;
                case ResourceType.CD:
                case ResourceType.CDW:
                    // Audio returns a nullable selection, so opening stops when it returns null.
                    CourseContentSelection? retData = await NavigationService.Navigate<CdPlayViewModel, CourseContentSelection, CourseContentSelection?>(data);
                    if (retData.HasValue)
                        await OpenCourseContent(retData.Value);
                    break;
            }
        }

        /// <summary>
        /// Blocks on the request inside Task.Run so callers can await it. A failed request or empty
        /// data leaves DeanId empty; otherwise the data is read as an object with id and name.
        /// </summary>
        Task GetDeanId()
        {
            return Task.Run(() =>
            {
                var result = RestService.SendRequest(null, "teacher", "dean_id").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    if (result.Data == null || string.IsNullOrEmpty(result.Data.ToString()))
                    {
                        GlobalData.Current.DeanId = string.Empty;
                    }
                    else
                    {
                        var dt = new { id = string.Empty, name = string.Empty };
                        var deanInfo = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), dt);
                        GlobalData.Current.DeanId = deanInfo.id;
                        _deanName = deanInfo.name;
                    }
                }
                else
                    GlobalData.Current.DeanId = string.Empty;
            });
        }
        /// <summary>
        /// Called when login info changes: reloads everything and drops messages kept for the
        /// previous user.
        /// </summary>
        void LoginInfo_Updated()
        {
            LoadData();
            GlobalData.Current.ClearUserMessage();
        }

        /// <summary>
        /// The server reply names an operation type. Desktop login goes straight to the code
        /// processing screen; courseware content goes there only if it has contents, and otherwise
        /// plays the first listed video in a web page built from its id and the platform code. Any
        /// exception is swallowed, so a malformed reply does nothing.
        /// </summary>
        async void ProcessScanResult(object serverData)
        {
            try
            {
                var result = Newtonsoft.Json.JsonConvert.DeserializeObject<ScanCodeServerResult>(serverData.ToString());
                switch (result.CodeType)
                {
                    case CodeOperationType.DesktopLogin:
                        await NavigationService.Navigate<CodeProcessViewModel, object[]>(new object[] { result.CodeType, result.Data });
                        break;
                    case CodeOperationType.CoursewareCodeContent:
                        var ss = JsonConvert.DeserializeObject<ServerQrCodeData>(result.Data.ToString());
                        if (ss.Contents != null && ss.Contents.Count > 0)
                            await NavigationService.Navigate<CodeProcessViewModel, object[]>(new object[] { result.CodeType, ss });
                        else if (ss.Videos != null && ss.Videos.Count > 0)
                            await NavigationService.Navigate<WebViewModel, string>(string.Format("{0}index.php?m=rest&c={1}&a={2}{3}", "https://learning-portal.example/", "share", "play_video", "&vid=" + ss.Videos[0].VideoId + "&p=" + CommonConstant.GetRuntimePlatformCode()));
                        break;
                    default:
                        await DisplayAlert("提示", "没有相应的内容可查看", "确定");
                        break;
                }
            }
            catch { }
        }
        /// <summary>
        /// Called when a chat session closes; marks that account's messages as read through the
        /// global data.
        /// </summary>
        public void OnSessionClosed(string account)
        {
            GlobalData.Current.RaiseReadMessage(account, true);
        }
        /// <summary>
        /// Comment completion needs no handling on this screen.
        /// </summary>
        public void OnCommentComplete(string account, string comment)
        {
            return;
        }

        /// <summary>
        /// Returns false for a null list or blank text. Class names are matched against the raw
        /// text, current books against the trimmed upper-case text; the first match becomes Pos and
        /// selects that class.
        /// </summary>
        public bool SearchClass(string searchText)
        {
            var filterText = searchText.Trim().ToUpper();
            if (ClassList == null || string.IsNullOrEmpty(filterText))
                return false;
            //---
            var index = ClassList.FindIndex(x => x.ClassName.Contains(searchText) || x.CurrentBook.Contains(filterText));
            if (index >= 0)
            {
                Pos = index;
                return true;
            }
            return false;
        }

        /// <summary>
        /// LoadTeacherInfo and LoadClassList are async void, so they start without being awaited;
        /// only the dean lookup is awaited before the granted courses are updated for the current
        /// user.
        /// </summary>
        async void LoadData()
        {
            IsLoading = true;
            await Task.Run(async () =>
            {
                LoadTeacherInfo(true);
                LoadClassList(0);
                await GetDeanId();
                (DbHelper.DB as TeacherDbHelper).UpdateGrantedCourseForCurrentUser(LoginInfo.Current.Id);
            });
        }

        /// <summary>
        /// When getRole is true, an is_admin reply of exactly 1 makes the user a dean, which sets
        /// the role type and the label of the dean button.
        /// </summary>
        async void LoadTeacherInfo(bool getRole = true)
        {
            if (getRole)
            {
                var roleResult = await RestService.SendRequest(null, "teacher", "is_admin");
                IsDean = roleResult.Code == RequestResultCode.Success && roleResult.Data.ToString() == "1";
                LoginInfo.RoleType = IsDean ? RoleType.Dean : RoleType.Teacher;
                ButtonText = IsDean ? "教务管理" : "联系教务长";
            }
            //---
            var result = RestService.SendRequest(new Dictionary<string, string> { { "ope", "0" } }, "teacher", "info").Result;
            if (result.Code == RequestResultCode.Success)
            {
                Teacher = JsonConvert.DeserializeObject<TeacherInfo>(result.Data.ToString());
                // Head image, name and phone are copied to the global data so other screens share
                // them.
                GlobalData.Current.CurrentHeadImage = Teacher.HeadImage;
                GlobalData.Current.CurrentUserName = Teacher.Name;
                GlobalData.Current.CurrentUserPhone = Teacher.Username;
                // The Id is taken from the login info, overwriting whatever the profile reply
                // held.
                Teacher.Id = LoginInfo.Current.Id;
            }
            else
            {
                // On failure an empty profile still replaces the old one, so commands that check
                // Teacher for null keep working.
                Teacher = new TeacherInfo();
                ToastManager.ShowError(result.Data.ToString());
            }
        }

        /// <summary>
        /// selId picks a class by id after loading; checkMessage passes the classes' messaging ids
        /// to the global data.
        /// </summary>
        async void LoadClassList(int selId = 0, bool checkMessage = false)
        {
            string msg = "";
            ClassList = await Task.Run(() =>
            {
                var result = RestService.SendRequest(null, "teacher", "class_list").Result;
                List<ClassDetail> data = null;
                if (result.Code == RequestResultCode.Success)
                {
                    if (!string.IsNullOrEmpty(result.Data.ToString()))
                    {
                        data = JsonConvert.DeserializeObject<List<ClassDetail>>(result.Data.ToString());
                        // Classes are ordered by Ranking, ties broken by Id, so the order stays
                        // stable between loads.
                        data = data.OrderBy(x => x.Ranking).ThenBy(x => x.Id).ToList();
                    }
                    // A success reply with no classes is shown as an empty list with a friendly
                    // message, not as an error.
                    if (data == null || data?.Count == 0)
                    {
                        data = new List<ClassDetail>();
                        msg = "目前还没有班级哦~";
                    }
                }
                else
                {
                    data = new List<ClassDetail>();
                    // msg is set inside the background lambda and read after the await, when the
                    // empty-list message is shown.
                    msg = "错误：" + result.Data.ToString();
                }
                return data;
            });
            //---
            var newPos = Pos;
            // The old Pos is clamped into the new list: with 3 classes and Pos 5, newPos becomes
            // 2; with no classes it becomes 0.
            if (ClassList.Count == 0)
            {
                newPos = 0;
                NoClass = true;
                TextMessage = msg;
            }
            else
            {
                if (Pos >= ClassList.Count)
                    newPos = ClassList.Count - 1;
                else if (Pos < 0)
                    newPos = 0;
                TextMessage = string.Empty;
                NoClass = false;
            }
            if (selId > 0)
            {
                // A requested id that is not in the list leaves the clamped position.
                var index = ClassList.FindIndex(x => x.Id == selId); //find specified to jump to
                if (index >= 0)
                    newPos = index;
            }
            //---
            if (Pos != newPos)
                Pos = newPos;
            else
                OnPosChanged();
            if (checkMessage && ClassList.Count > 0)
            {
                GlobalData.Current.SetClassIds(ClassList.Select(x => x.ImId).ToList());
            }
            // Cleared only here, at the very end of loading.
            IsLoading = false;
        }

        public ICommand SettingCommand
        {
            // Every command completes its task source on each path; the await command waits on it.
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                await NavigationService.Navigate<SettingViewModel>();
                tcs.SetResult(true);
            });
        }
        public ICommand UserInfoCommand
        {
            // The user info screen opens only once a profile exists.
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                if (Teacher != null)
                    await NavigationService.Navigate<UserInformationsViewModel, TeacherInfo>(Teacher);
                tcs.SetResult(true);
            });
        }

        /// <summary>
        /// Deans open the class management list; teachers open a direct chat with the dean, with
        /// this view model receiving the session callbacks.
        /// </summary>
        public ICommand DeanCommand
        {
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    ToastManager.ShowError("没有网络连接");
                    tcs.SetResult(true);
                    return;
                }
                if (IsDean)
                    await NavigationService.Navigate<ClassesListViewModel>();
                else
                {
                    // The dean id is fetched again only if the earlier load left it empty; a
                    // second empty result shows an error and stops.
                    if (string.IsNullOrEmpty(GlobalData.Current.DeanId))
                        await GetDeanId();
                    if (string.IsNullOrEmpty(GlobalData.Current.DeanId))
                    {
                        ToastManager.ShowError("没有相应教务长信息");
                        tcs.SetResult(true);
                        return;
                    }
                    DependencyService.Get<IMessagingManager>().StartP2PSession(GlobalData.Current.DeanId, null, this, _deanName);
                }
                tcs.SetResult(true);
            });
        }
        public ICommand HistoryRecordCommand
        {
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    // SelectedClass is copied to a local first, so the null check and the use see
                    // the same object.
                    var temClassDetail = SelectedClass;
                    if (temClassDetail != null)
                        await NavigationService.Navigate<HistoryRecordViewModel, int[]>(new int[] { temClassDetail.Id, temClassDetail.CourseId });
                }
                else
                {
                    ToastManager.ShowError("没有网络连接");
                }
                tcs.SetResult(true);
            });
        }
        public ICommand ReportCommand
        {
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    var temClassDetail = SelectedClass;
                    if (temClassDetail != null)
                        await NavigationService.Navigate<SendRealReportViewModel, int>(temClassDetail.Id);
                }
                else
                {
                    ToastManager.ShowError("没有网络连接");
                }
                tcs.SetResult(true);
            });
        }
        public ICommand MistakesCommand
        {
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    var temClassDetail = SelectedClass;
                    if (temClassDetail != null)
                    {
                        // The mistakes screen takes a flag followed by the class id.
                        var paras = new List<object> { true, temClassDetail.Id };
                        await NavigationService.Navigate<MistakeRecorderViewModel, List<object>>(paras);
                    }
                }
                else
                {
                    ToastManager.ShowError("没有网络连接");
                }
                tcs.SetResult(true);
            });
        }
        public ICommand LibraryCommand
        {
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                await NavigationService.Navigate<StacksManagerViewModel>();
                tcs.SetResult(true);
            });
        }

        public ICommand OpenClassManagerCommand
        {
            get => new FreshAwaitCommand(async (item, tcs) =>
            {
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    var temClassDetail = SelectedClass;
                    if (temClassDetail != null)
                    {
                        var ret = await NavigationService.Navigate<DetailedClassViewModel, object, ClassEditInfo?>(temClassDetail.Id);
                        if (ret.HasValue)
                        {
                            // A returned class id of -1 asks the tabbed parent to switch tabs
                            // instead of updating the list.
                            if (ret.Value.ClassId == -1)
                            {
                                MessagingCenter.Send<NavigateTabbedChildViewModelBase>(this, "msg_change_tab");
                            }
                            else //udpate only changed fields
                            {
                                // Only the name, student count and points of the matching class
                                // are patched in place; the list is not reloaded.
                                var data = ret.Value;
                                var cl = ClassList.FirstOrDefault(x => x.Id == data.ClassId);
                                if (cl != null)
                                {
                                    cl.ClassName = data.ClassName;
                                    cl.StudentCounts = data.StudentCount;
                                    cl.Points = data.ClassPoints;
                                }
                            }
                        }
                    }
                }
                else
                {
                    ToastManager.ShowError("没有网络连接");
                }
                tcs.SetResult(true);
            });
        }

        public ICommand AddClassCommand
        {
            get => new FreshAwaitCommand(async (obj, tcs) =>
            {
                // Accounts that are not activated cannot create classes and get an alert instead.
                if (!LoginInfo.Current.Actived)
                {
                    await DisplayAlert("提示", "需要先由学校负责人激活您的账号才能创建班级哦~", "确定");
                    tcs.SetResult(true);
                    return;
                }
                if (IsLoading)
                {
                    tcs.SetResult(true);
                    return;
                }
                // The create screen returns the new class id; zero or less means nothing was
                // created.
                var ret = await NavigationService.Navigate<CreateClassViewModel, int>();
                if (ret > 0)
                {
                    var ret2 = await NavigationService.Navigate<DetailedClassViewModel, object, ClassEditInfo?>(ret);
                    if (ret2.HasValue)
                    {
                        var data = ret2.Value;
                        // The returned edits are applied only if the class is already in
                        // ClassList.
                        var cl = ClassList.FirstOrDefault(x => x.Id == data.ClassId);
                        if (cl != null)
                        {
                            cl.ClassName = data.ClassName;
                            cl.StudentCounts = data.StudentCount;
                            cl.Points = data.ClassPoints;
                        }
                    }
                }
                tcs.SetResult(true);
            });
        }

        public ICommand SelectListClassCommand
        {
            get => new FreshAwaitCommand((obj, tcs) =>
            {
                // Compares by reference; a different item moves Pos, and an item not in the list
                // gives -1, which clears the selection.
                if (SelectedClass != obj)
                {
                    Pos = ClassList.IndexOf(obj as ClassDetail);
                }
                // Tapping a list row always opens the class manager, which does nothing when no
                // class is selected.
                OpenClassManagerCommand.Execute(null);
                tcs.SetResult(true);
            });
        }

        public ICommand CodeScanCommand
        {
            get => new MvxAsyncCommand(async () =>
            {
                // The scan screen returns the scanned text; null or empty means nothing was
                // scanned.
                var strResult = await NavigationService.Navigate<CodeScanViewModel, string>();
                if (!string.IsNullOrEmpty(strResult))
                    SetScanResult(strResult);
            });
        }

    }
}
