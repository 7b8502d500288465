using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 布置一周练习
    /// Takes the keys SuperCheckHomeworkStatusViewModel fills (ClassInfo, ShowIndex, ModuleList,
    /// AdditionalWorks, and StartDay and SelectStudent when it has them) and closes with
    /// SendStatus (whether homework was sent) and ShowIndex (the unit shown last).
    /// </summary>
    public class SuperSendHomeworksViewModel : NavigateViewModelBase<Dictionary<string, object>, Dictionary<string, object>>
    {
        #region 属性
        private SuperClassDetail _classInfo;
        private StudentInfo _selectStudent;
        private LibraryItem _currentLibraryItem;
        private bool _sendStatus;
        /// <summary>
        /// Day and type of the homework the shown unit already has; those cells are not sent
        /// again.
        /// </summary>
        private List<KeyValuePair<int, SuperCourseType>> _planned = new List<KeyValuePair<int, SuperCourseType>>();

        /// <summary>
        /// The page lays the grids out again; true forces the common grid to be rebuilt.
        /// </summary>
        public event Action<bool> RearrangeLayout;

        private int _showIndex;
        public int ShowIndex
        {
            get => _showIndex;
            set
            {
                if (_showIndex == value)
                    return;
                _showIndex = value;
                RaisePropertyChanged(() => ShowModule);
                OnShowIndexChanged();
                RaisePropertyChanged(() => ShowIndex);
            }
        }

        private List<SuperModule> _modulesList = new List<SuperModule>();
        public List<SuperModule> ModulesList
        {
            get => _modulesList;
            set
            {
                if (Equals(ModulesList, value))
                    return;
                _modulesList = value;
                RaisePropertyChanged(() => ShowModule);
                RaisePropertyChanged(() => ModulesList);
            }
        }

        /// <summary>
        /// 当前单元
        /// </summary>
        public SuperModule ShowModule => ShowIndex >= 0 && ShowIndex < ModulesList.Count ? ModulesList[ShowIndex] : new SuperModule();

        private Dictionary<string, Dictionary<SuperCourseType, List<GroupBook>>> _additionalWorks;
        /// <summary>
        /// The extra works by unit id, then by type.
        /// </summary>
        public Dictionary<string, Dictionary<SuperCourseType, List<GroupBook>>> AdditionalWorks
        {
            get => _additionalWorks;
            set
            {
                if (Equals(AdditionalWorks, value))
                    return;
                _additionalWorks = value;
                RaisePropertyChanged(() => AdditionalWorks);
            }
        }

        private Dictionary<SuperCourseType, List<GroupBook>> _showAdditionalWorks;
        /// <summary>
        /// The extra works of the shown unit.
        /// </summary>
        public Dictionary<SuperCourseType, List<GroupBook>> ShowAdditionalWorks
        {
            get => _showAdditionalWorks;
            set
            {
                if (Equals(ShowAdditionalWorks, value))
                    return;
                _showAdditionalWorks = value;
                RaisePropertyChanged(() => ShowAdditionalWorks);
            }
        }

        private DateTime _startDay;
        /// <summary>
        /// First day of the common grid.
        /// </summary>
        public DateTime StartDay
        {
            get => _startDay;
            set
            {
                if (DateTime.Equals(_startDay, value))
                    return;
                _startDay = value;
                RaisePropertyChanged(() => StartDay);
            }
        }

        private bool _isCustom;
        public bool IsCustom
        {
            get => _isCustom;
            set
            {
                if (_isCustom == value)
                    return;
                _isCustom = value;
                RaisePropertyChanged(() => IsCustom);
                RearrangeLayout?.Invoke(false);
            }
        }

        private bool _isSendStudentStatus;
        /// <summary>
        /// Opened for one student ("simulate parent"); that student's week is shown.
        /// </summary>
        public bool IsSendStudentStatus
        {
            get => _isSendStudentStatus;
            set
            {
                if (_isSendStudentStatus == value)
                    return;
                _isSendStudentStatus = value;
                RaisePropertyChanged(() => IsSendStudentStatus);
            }
        }

        private bool _isSuper;
        public bool IsSuper
        {
            get => _isSuper;
            set
            {
                if (_isSuper == value)
                    return;
                _isSuper = value;
                RaisePropertyChanged(() => IsSuper);
            }
        }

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

        /// <summary>
        /// Works chosen per day (0 is Sunday) in the custom grid, at most three.
        /// </summary>
        public int[] CustomDaySelectCount { get; } = new int[7];

        /// <summary>
        /// Works chosen per day (0 is Sunday) in the common grid, at most three.
        /// </summary>
        public int[] CommonDaySelectCount { get; } = new int[7];

        /// <summary>
        /// Works chosen per type in the common grid.
        /// </summary>
        public Dictionary<SuperCourseType, int> HomeSelectCount { get; } = Enum.GetValues(typeof(SuperCourseType)).Cast<SuperCourseType>().ToDictionary(x => x, x => 0);

        /// <summary>
        /// The page adds one cell per day and type when it builds the custom grid.
        /// </summary>
        public List<SuperSendHomeworkStatus> SendCustomHomeworkList { get; } = new List<SuperSendHomeworkStatus>();

        /// <summary>
        /// One cell per day and type of the common grid; the page finds them by day and type.
        /// </summary>
        public List<SuperSendHomeworkStatus> SendCommonHomeworkList { get; } = new List<SuperSendHomeworkStatus>();

        private List<Dictionary<SuperCourseType, int>> _defaultHomeworkList;
        /// <summary>
        /// The default plan of the shown unit, by day (0 is Sunday; null when the day has none):
        /// type and order number of its work.
        /// </summary>
        public List<Dictionary<SuperCourseType, int>> DefaultHomeworkList
        {
            get => _defaultHomeworkList;
            set
            {
                if (Equals(DefaultHomeworkList, value))
                    return;
                _defaultHomeworkList = value;
                RaisePropertyChanged(() => DefaultHomeworkList);
            }
        }

        private List<Dictionary<SuperCourseType, int>> _teacherHomeworkList;
        /// <summary>
        /// What the teacher put together for the shown unit, by day as DefaultHomeworkList.
        /// </summary>
        public List<Dictionary<SuperCourseType, int>> TeacherHomeworkList
        {
            get => _teacherHomeworkList;
            set
            {
                if (Equals(TeacherHomeworkList, value))
                    return;
                _teacherHomeworkList = value;
                RaisePropertyChanged(() => TeacherHomeworkList);
            }
        }
        #endregion

        #region 构造函数
        public SuperSendHomeworksViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            // Same type order as the rows of the page's grids.
            var types = new[] { SuperCourseType.Preview, SuperCourseType.Workbook, SuperCourseType.Mistake, SuperCourseType.Talkie, SuperCourseType.Dictation, SuperCourseType.PMReading };
            for (int day = 0; day < 7; day++)
            {
                foreach (var type in types)
                {
                    SendCommonHomeworkList.Add(new SuperSendHomeworkStatus { Day = day, Type = type });
                }
            }
            DefaultHomeworkList = new List<Dictionary<SuperCourseType, int>>(new Dictionary<SuperCourseType, int>[7]);
            TeacherHomeworkList = new List<Dictionary<SuperCourseType, int>>(new Dictionary<SuperCourseType, int>[7]);
        }
        #endregion

        public override void Prepare(Dictionary<string, object> parameter)
        {
            _classInfo = parameter["ClassInfo"] as SuperClassDetail;
            if (parameter.TryGetValue("SelectStudent", out var student))
            {
                _selectStudent = student as StudentInfo;
                IsSendStudentStatus = _selectStudent != null;
            }
            // The fields are set directly: the week of the unit is read in Initialize.
            _modulesList = parameter["ModuleList"] as List<SuperModule> ?? new List<SuperModule>();
            _showIndex = (int)parameter["ShowIndex"];
            AdditionalWorks = parameter["AdditionalWorks"] as Dictionary<string, Dictionary<SuperCourseType, List<GroupBook>>>;
            // Without a plan the week starts on the day of the login.
            StartDay = parameter.TryGetValue("StartDay", out var startDay)
                ? (DateTime)startDay
                : LoginInfo.Current.LastLoginTime.ServerTimeToLocal().Date;
            IsSuper = HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == _classInfo.CourseId)?.TypeId == 8;
        }

        public override async Task Initialize()
        {
            IsLoading = true;
            _currentLibraryItem = await SuperBookDownloadViewModel.GetLibraryItem(_classInfo.CourseId);
            await LoadWeekPlan();
            // The page may already be shown: its grid follows the week just read.
            if (ShowIndex >= 0)
                RearrangeLayout?.Invoke(true);
            IsLoading = false;
            await base.Initialize();
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            // The page subscribes once it is shown, so the first layout is asked for here.
            RearrangeLayout?.Invoke(false);
        }

        #region 加载数据
        private async void OnShowIndexChanged()
        {
            await LoadWeekPlan();
            Device.BeginInvokeOnMainThread(() => RearrangeLayout?.Invoke(true));
        }

        /// <summary>
        /// Reads the week of the shown unit and puts it into the common grid: the default plan
        /// as default cells, the teacher's own works as plain selected cells.
        /// </summary>
        private async Task LoadWeekPlan()
        {
            var unitId = ShowModule.UnitId.ToString();
            ShowAdditionalWorks = AdditionalWorks != null && AdditionalWorks.TryGetValue(unitId, out var works) ? works : new Dictionary<SuperCourseType, List<GroupBook>>();
            var param = new Dictionary<string, string>
            {
                {"cid", _classInfo.Id.ToString()},
                {"uid", unitId}
            };
            if (IsSendStudentStatus)
            {
                param.Add("student_ids", _selectStudent.Id);
            }
            var res = await RestService.SendRequest(param, "super_homework", "class_week_complete");
            var homework = new List<SuperHomeworkItem>();
            // NotExists means the unit has no homework yet, so the grid starts empty.
            if (res.Code == RequestResultCode.Success && !string.IsNullOrEmpty(res.Data.ToString()))
            {
                var oddata = JsonConvert.DeserializeAnonymousType(res.Data.ToString(), new { first_day = 0L, homework = new List<SuperHomeworkItem>() });
                homework = oddata.homework ?? homework;
            }
            else if (res.Code != RequestResultCode.NotExists)
            {
                ToastManager.ShowError(res.Data.ToString());
            }
            _planned = homework.Select(x => new KeyValuePair<int, SuperCourseType>((int)x.DayOfWeek, x.CourseType)).ToList();
            DefaultHomeworkList = PlanByDay(homework.Where(x => x.IsCustom == 0));
            TeacherHomeworkList = PlanByDay(homework.Where(x => x.IsCustom != 0));

            foreach (var item in SendCommonHomeworkList)
            {
                item.IsSelect = false;
                item.IsDefault = false;
            }
            foreach (var type in HomeSelectCount.Keys.ToList())
            {
                HomeSelectCount[type] = 0;
            }
            Array.Clear(CommonDaySelectCount, 0, CommonDaySelectCount.Length);
            SelectPlan(DefaultHomeworkList, true);
            SelectPlan(TeacherHomeworkList, false);
        }

        /// <summary>
        /// Seven entries, one per day; a work is named by the order number of the first extra
        /// work of its type.
        /// </summary>
        private List<Dictionary<SuperCourseType, int>> PlanByDay(IEnumerable<SuperHomeworkItem> homework)
        {
            var plan = new List<Dictionary<SuperCourseType, int>>(new Dictionary<SuperCourseType, int>[7]);
            foreach (var item in homework)
            {
                var day = (int)item.DayOfWeek;
                plan[day] = plan[day] ?? new Dictionary<SuperCourseType, int>();
                plan[day][item.CourseType] = ShowAdditionalWorks.TryGetValue(item.CourseType, out var books) && books.Count > 0 ? books[0].OrderNum : 0;
            }
            return plan;
        }

        private void SelectPlan(List<Dictionary<SuperCourseType, int>> plan, bool isDefault)
        {
            for (int day = 0; day < plan.Count; day++)
            {
                if (plan[day] == null)
                    continue;
                foreach (var type in plan[day])
                {
                    // Types without a row in the grid are not shown.
                    var status = SendCommonHomeworkList.FirstOrDefault(x => x.Day == day && x.Type == type.Key);
                    if (status == null)
                        continue;
                    if (!status.IsSelect)
                    {
                        status.IsSelect = true;
                        HomeSelectCount[status.Type]++;
                        CommonDaySelectCount[day]++;
                    }
                    status.IsDefault = isDefault;
                    status.OrderNum = type.Value;
                }
            }
        }

        /// <summary>
        /// Both grids and the popup keep the order number of the chosen work; the lookup by Id
        /// is only a fallback.
        /// </summary>
        private GroupBook FindWork(SuperSendHomeworkStatus status)
        {
            if (!ShowAdditionalWorks.TryGetValue(status.Type, out var books))
                return null;
            return books.FirstOrDefault(x => x.OrderNum == status.OrderNum) ?? books.FirstOrDefault(x => x.Id == status.OrderNum);
        }
        #endregion

        #region 命令
        /// <summary>
        /// 关闭
        /// </summary>
        public ICommand CloseCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await Close(new Dictionary<string, object> { { "SendStatus", _sendStatus }, { "ShowIndex", ShowIndex } });
            tcs.SetResult(true);
        });

        /// <summary>
        /// 发送练习
        /// Sends the chosen cells the unit does not have yet, after the teacher confirms.
        /// </summary>
        public ICommand SendHomeworkCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var useCustom = IsCustom || IsSendStudentStatus;
            var selected = (useCustom ? SendCustomHomeworkList : SendCommonHomeworkList)
                .Where(x => x.IsSelect && (useCustom || !_planned.Contains(new KeyValuePair<int, SuperCourseType>(x.Day, x.Type))))
                .ToList();
            if (selected.Count == 0)
            {
                await DisplayAlert("提示", "没有选择任何要发送的练习", "确定");
                tcs.SetResult(true);
                return;
            }
            // The prompt offers the next unit by name; the last unit has none.
            var nextUnit = ShowIndex + 1 < ModulesList.Count ? ModulesList[ShowIndex + 1].UnitName : string.Empty;
            var answer = await NavigationService.Navigate<SuperSendHomeworkPromptConfirmViewModel, List<object>, Dictionary<string, bool>>(new List<object> { IsCustom, nextUnit });
            if (answer == null)
            {
                tcs.SetResult(true);
                return;
            }
            IsLoading = true;
            // Works sent as default (is_custom 0) make the unit's default plan.
            var isCustom = answer["IsDefault"] ? 0 : 1;
            var sendData = new SendData { cid = _classInfo.Id.ToString() };
            foreach (var status in selected)
            {
                var work = FindWork(status);
                var homework = new DayHomework
                {
                    is_custom = isCustom,
                    type = (int)status.Type,
                    course_id = _classInfo.CourseId,
                    unit_id = ShowModule.UnitId,
                    homework_name = work?.Name ?? string.Empty,
                    // The cell's weekday within the week that starts on StartDay.
                    send_time = new DateTimeOffset(StartDay.Date.AddDays((status.Day - (int)StartDay.DayOfWeek + 7) % 7)).ToUnixTimeSeconds()
                };
                if (work != null)
                {
                    homework.data.Add(work.Id);
                }
                sendData.homework.Add(homework);
            }
            // The whole payload is JSON, then UTF-8 bytes, then Base64, as the single "data" field.
            var byteArray = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(sendData));
            var result = await RestService.SendRequest(new Dictionary<string, string>
            {
                { "data", Convert.ToBase64String(byteArray, 0, byteArray.Length) }
            }, "homework", "send_homework");
            IsLoading = false;
            if (result.Code == RequestResultCode.Success)
            {
                ToastManager.ShowNormal("练习发送成功");
                _sendStatus = true;
                await Close(new Dictionary<string, object> { { "SendStatus", _sendStatus }, { "ShowIndex", ShowIndex } });
            }
            else
            {
                await DisplayAlert("错误", result.Data.ToString(), "确定");
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// 查看练习易错题
        /// -1 is the whole unit; another value is a module id whose titles are read from the
        /// server.
        /// </summary>
        public IMvxCommand<int> ToHomeworkPageCommand => new MvxCommand<int>(async (obj) =>
        {
            if (IsLoading || !IsBookReady())
                return;
            var unitId = ShowModule.UnitId;
            var subTitleIdList = new List<int>();
            if (obj == -1)
            {
                var allTitles = await (DbHelper.DB as TeacherDbHelper).GetTitleListFromUnit(unitId);
                foreach (var tl in allTitles)
                {
                    subTitleIdList.AddRange((await DbHelper.DB.GetSubTitleListFromTitleId(tl.Id)).Select(x => x.Id));
                }
            }
            else
            {
                var res = await RestService.SendRequest(new Dictionary<string, string>
                {
                    {"type", "0"},
                    {"uid", unitId.ToString()},
                    {"mid", obj.ToString()}
                }, "super_homework", "get_homework_titles");
                if (res.Code == RequestResultCode.Success && !string.IsNullOrEmpty(res.Data.ToString()))
                {
                    foreach (var item in JsonConvert.DeserializeObject<List<SuperHomework>>(res.Data.ToString()))
                    {
                        subTitleIdList.AddRange((await DbHelper.DB.GetSubTitleListFromTitleId(item.id)).Select(x => x.Id));
                    }
                }
            }
            await NavigationService.Navigate<SuperCheckMistakeViewModel, CheckHomeworkStruct>(new CheckHomeworkStruct(ResourceType.Workbook, subTitleIdList));
        });

        /// <summary>
        /// 进入听说列表
        /// -1 is the whole unit; another value is a module id.
        /// </summary>
        public IMvxCommand<int> ToTalkiePageCommand => new MvxCommand<int>(async (obj) =>
        {
            var key = obj != -1 ? new KeyValuePair<string, int>("mid", obj) : new KeyValuePair<string, int>("uid", ShowModule.UnitId);
            await NavigationService.Navigate<SuperTalkieViewModel, KeyValuePair<string, int>>(key);
        });

        /// <summary>
        /// 进入默写列表
        /// </summary>
        public IMvxCommand ToDictationCommand => new MvxAsyncCommand(async () =>
        {
            if (IsLoading || !IsBookReady())
                return;
            await NavigationService.Navigate<SuperDictationViewModel, Dictionary<string, int>>(new Dictionary<string, int> { { "CourseId", _classInfo.CourseId }, { "UnitId", ShowModule.UnitId } });
        });

        /// <summary>
        /// 进入预习列表
        /// The preview shows the following unit, so the last unit has none.
        /// </summary>
        public IMvxCommand ToPreviewPageCommand => new MvxAsyncCommand(async () =>
        {
            if (ShowIndex >= ModulesList.Count - 1)
            {
                await DisplayAlert("错误", "当前单元没有预习", "确定");
                return;
            }
            await NavigationService.Navigate<SuperPreviewListViewModel, int[]>(new int[] { _classInfo.CourseId, ModulesList[ShowIndex + 1].UnitId });
        });

        /// <summary>
        /// The book of the class has to be on the device; otherwise its download is offered, or
        /// shown when it has started.
        /// </summary>
        private bool IsBookReady()
        {
            if (_currentLibraryItem == null)
                return false;
            if (_currentLibraryItem.State == BookState.Ready)
                return true;
            SetDownLoad();
            return false;
        }

        private async void SetDownLoad()
        {
            if (_currentLibraryItem.DownloadInfo.Progress != 0)
            {
                await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(_currentLibraryItem);
                return;
            }
            var download = _currentLibraryItem.State == BookState.NeedData
                ? await DisplayAlert("资源有更新", "需要更新当前册别资源", "更新", "暂不更新")
                : await DisplayAlert("资源未下载", "是否下载当前册别资源", "下载", "暂不下载");
            if (download && await SuperBookDownloadViewModel.Instance.GetDownload(_currentLibraryItem))
            {
                await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(_currentLibraryItem);
            }
        }
        #endregion
    }

    /// <summary>
    /// A work of the week plan with the day it is for (server time of that day's start).
    /// </summary>
    internal class DayHomework : Homework
    {
        public long send_time { get; set; }
    }
}
