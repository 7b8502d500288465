/*
 * Shows a class's weekly homework completion for one unit, or a single selected student's, and
 * opens the pages that assign homework or show a day's items, mistakes, previews, talkie lists and
 * dictation. Prepare, or InitFromBundle when the page is opened from a notification, sets
 * ClassInfo and IsSuper, waits for the homework suites to load, then builds ModulesList and sets
 * ShowIndex. Setting ShowIndex runs the status request for the class or the student, which fills
 * HomeworkStatusList, StartDay, NoHomework and MessageStatus and then calls LoadLayout. Initialize
 * loads CurrentLibraryItem, which gates the pages that need downloaded book data. Changing
 * IsStudentStatus switches between class and student views and fetches the status again.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

// The route a tapped homework notification opens (NavigationHelper.NavigateFromSystemNotify).
[assembly: MvxNavigation(typeof(Wellavio.Teacher.Core.SuperCheckHomeworkStatusViewModel), @"^mvx://SuperCheckHomeworkStatus\?id=(?<id>[^&]+)$")]
namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 布置任务情况
    /// </summary>
    public class SuperCheckHomeworkStatusViewModel : NavigateViewModelBase<SuperClassDetail>
    {
        #region 属性


        /// <summary>
        /// Called at the end of each class or student status fetch, after every related property is
        /// set; the null-conditional call lets the fetch run with no handler attached.
        /// </summary>
        public Action LoadLayout;
        private bool _noHomework;
        #region 绑定的属性
        public bool NoHomework
        {
            get => _noHomework;
            set
            {
                if (_noHomework == value)
                {
                    return;
                }
                _noHomework = value;
                RaisePropertyChanged(() => NoHomework);
            }
        }
        /// <summary>
        /// -1 means no unit is selected yet; ShowModule then returns an empty SuperModule through
        /// its catch.
        /// </summary>
        private int _showIndex = -1;
        public int ShowIndex
        {
            get => _showIndex;
            set
            {
                if (_showIndex == value)
                {
                    return;
                }
                // Order matters: ShowModule and SendHomeworkCommand are raised first, then
                // OnShowIndexChanged runs the status request and sets the unit names, and the
                // ShowIndex notification comes last, when everything it depends on is already
                // updated.
                _showIndex = value;
                RaisePropertyChanged(() => ShowModule);
                // The command properties build a new command on every read, so raising them makes
                // bindings fetch a fresh instance.
                RaisePropertyChanged(() => SendHomeworkCommand);
                OnShowIndexChanged();
                RaisePropertyChanged(() => ShowIndex);
            }
        }
        private string _showUName;
        public string ShowUName
        {
            get => _showUName;
            set
            {
                if (string.Equals(_showUName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _showUName = value;
                RaisePropertyChanged(() => ShowUName);
            }
        }
        private string _showMName;
        public string ShowMName
        {
            get => _showMName;
            set
            {
                if (string.Equals(_showMName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _showMName = value;
                RaisePropertyChanged(() => ShowMName);
            }
        }
        private SuperClassDetail _classInfo;
        public SuperClassDetail ClassInfo
        {
            get => _classInfo;
            set
            {
                if (Equals(_classInfo, value))
                {
                    return;
                }
                _classInfo = value;
                RaisePropertyChanged(() => SendHomeworkCommand);
                RaisePropertyChanged(() => ShowTitleName);
                RaisePropertyChanged(() => ClassInfo);
            }
        }
        /// <summary>
        /// Starts as an empty list so the Clear() in OnIsStudentStatusChanged and the Where() in
        /// the day commands work before the first status fetch.
        /// </summary>
        private List<SuperHomeworkItem> _homeworkStatusList = new List<SuperHomeworkItem>();
        public List<SuperHomeworkItem> HomeworkStatusList
        {
            get => _homeworkStatusList;
            set
            {
                // List does not override Equals, so this compares references: assigning a new list
                // always notifies, while changes made in place, such as Clear(), raise nothing.
                if (Equals(HomeworkStatusList, value))
                {
                    return;
                }
                _homeworkStatusList = value;
                RaisePropertyChanged(() => HomeworkStatusList);
            }
        }
        /// <summary>
        /// LoadModuleData fills this list in place with Add, so the setter raises no change then;
        /// the later ShowIndex assignment raises ShowModule instead.
        /// </summary>
        private List<SuperModule> _modulesList = new List<SuperModule>();
        public List<SuperModule> ModulesList
        {
            get => _modulesList;
            set
            {
                if (Equals(ModulesList, value))
                {
                    return;
                }
                _modulesList = value;
                RaisePropertyChanged(() => ShowModule);
                RaisePropertyChanged(() => SendHomeworkCommand);
                RaisePropertyChanged(() => ModulesList);
            }
        }

        /// <summary>
        /// Outer key is a unit id as a string, matching the UnitId.ToString() lookup in
        /// OnShowIndexChanged; inner key is the course type. Stays null until LoadGroupBook
        /// succeeds.
        /// </summary>
        private Dictionary<string, Dictionary<SuperCourseType, List<GroupBook>>> _additionalWorks;
        public Dictionary<string, Dictionary<SuperCourseType, List<GroupBook>>> AdditionalWorks
        {
            get => _additionalWorks;
            set
            {
                if (Equals(AdditionalWorks, value))
                {
                    return;
                }
                _additionalWorks = value;
                RaisePropertyChanged(() => SendHomeworkCommand);
                RaisePropertyChanged(() => AdditionalWorks);
            }
        }

        private Dictionary<SuperCourseType, List<GroupBook>> _showAdditionalWorks;
        public Dictionary<SuperCourseType, List<GroupBook>> ShowAdditionalWorks
        {
            get => _showAdditionalWorks;
            set
            {
                if (Equals(ShowAdditionalWorks, value))
                {
                    return;
                }
                _showAdditionalWorks = value;
                RaisePropertyChanged(() => ShowAdditionalWorks);
            }
        }

        /// <summary>
        /// First day of the displayed week; SendHomeworkCommand passes it on only when the last
        /// status fetch succeeded (MessageStatus -1).
        /// </summary>
        private DateTime _startDay;
        public DateTime StartDay
        {
            get => _startDay;
            set
            {
                if (DateTime.Equals(_startDay, value))
                {
                    return;
                }
                _startDay = value;
                RaisePropertyChanged(() => SendHomeworkCommand);
                RaisePropertyChanged(() => StartDay);
            }
        }

        /// <summary>
        /// Local login date used as today, both for the week-window test and for picking today's
        /// items in TodayHomeworkStatusCommand.
        /// </summary>
        private DateTime _thistime;
        public DateTime Thistime
        {
            get => _thistime;
            set
            {
                if (DateTime.Equals(_thistime, value))
                {
                    return;
                }
                _thistime = value;
                RaisePropertyChanged(() => Thistime);
            }
        }

        /// <summary>
        /// Set to -1 after a successful status fetch, 1 when the server reports NotExists, 2 for
        /// any other status failure, and 0 when loading the unit list fails.
        /// </summary>
        private int _messageStatus = -1;
        public int MessageStatus
        {
            get => _messageStatus;
            set
            {
                if (_messageStatus == value)
                {
                    return;
                }
                _messageStatus = value;
                RaisePropertyChanged(() => SendHomeworkCommand);
                RaisePropertyChanged(() => MessageStatus);
            }
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                {
                    return;
                }
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        /// <summary>
        /// Example: if the CourseList entry whose Id equals ClassInfo.CourseId has TypeId 8, this
        /// is true. Any other TypeId, or no matching course (null compared with 8), gives false.
        /// </summary>
        private bool _IsSuper;
        public bool IsSuper
        {
            get => _IsSuper;
            set
            {
                if (_IsSuper == value)
                {
                    return;
                }
                _IsSuper = value;
                RaisePropertyChanged(() => IsSuper);
            }
        }

        #endregion
        #region 计算属性
        /// <summary>
        /// 当前模块
        /// </summary>
        public SuperModule ShowModule
        {
            // ShowIndex -1, or an index past the end of ModulesList, throws
            // ArgumentOutOfRangeException, which is caught here so bindings get an empty module
            // instead.
            get
            {
                try
                {
                    return ModulesList[ShowIndex];
                }
                catch (Exception)
                {
                    return new SuperModule();
                }
            }
        }
        #endregion
        #endregion
        #region 构造函数
        public SuperCheckHomeworkStatusViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
        #endregion
        #region 命令

        /// <summary>
        /// 关闭命令
        /// </summary>
        public IMvxCommand CloseCommand => new MvxAsyncCommand(async () =>
        {
            // In student view, the first close leaves that view; the IsStudentStatus setter then
            // fetches class status again. Only a close from class view closes the page.
            if (IsStudentStatus)
            {
                IsStudentStatus = false;
            }
            else
            {
                await Close();
            }
        });

        /// <summary>
        /// ClassInfo must be assigned before IsSuper and the requests, because they read its
        /// CourseId and Id. The suite load is waited on so AdditionalWorks is in place when
        /// LoadModuleData sets ShowIndex and OnShowIndexChanged reads it.
        /// </summary>
        public override void Prepare(SuperClassDetail parameter)
        {
            // Thistime is the last login time as a local date, truncated to midnight, so date
            // comparisons ignore the time of day.
            Thistime = LoginInfo.Current.LastLoginTime.ServerTimeToLocal().Date;
            StartDay = Thistime;
            ClassInfo = parameter;
            IsSuper = HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == ClassInfo.CourseId)?.TypeId == 8;
            // Task.Run plus Wait blocks Prepare until LoadGroupBook has finished.
            Task.Run(LoadGroupBook).Wait();
            LoadModuleData(); IsLoading = false;
        }

        private async Task LoadGroupBook()
        {
            // Sends course_id to super_homework/get_homework_suite. On any other result code
            // AdditionalWorks keeps its earlier value, which is null at first, so each unit gets
            // the empty fallback in OnShowIndexChanged.
            var res = await RestService.SendRequest(new Dictionary<string, string>() { { "course_id",ClassInfo.CourseId.ToString() } }, "super_homework", "get_homework_suite");
            if (res.Code == RequestResultCode.Success)
            {
                AdditionalWorks = JsonConvert.DeserializeObject<Dictionary<string,Dictionary<SuperCourseType,List<GroupBook>>>>(res.Data.ToString());
            }
        }

        /// <summary>
        /// MvvmCross calls this after Prepare. Until CurrentLibraryItem is set, the mistake,
        /// workbook and dictation commands do nothing.
        /// </summary>
        public override async Task Initialize()
        {
            IsLoading = true;
            CurrentLibraryItem = await SuperBookDownloadViewModel.GetLibraryItem(ClassInfo.CourseId);
            IsLoading = false;
        }

        /// <summary>
        /// Used when the notification route opens the page. Loading goes ahead only if the weak
        /// reference in NotifyTempData still holds a SuperClassDetail whose Id text equals the
        /// route id. The reference is then cleared so it is used only once. Any exception ends the
        /// setup silently.
        /// </summary>
        protected override void InitFromBundle(IMvxBundle parameters)
        {
            base.InitFromBundle(parameters);
            if (parameters.Data.TryGetValue("id", out var id))
            {
                try
                {
                    if (NavigationHelper.NotifyTempData.TryGetTarget(out object temp))
                    {
                        if (temp is SuperClassDetail model)
                        {
                            if (model.Id.ToString() == id)
                            {
                                NavigationHelper.NotifyTempData = null;
                                ClassInfo = model;
                                IsSuper = HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == ClassInfo.CourseId)?.TypeId == 8;
                                IsLoading = false;
                                Task.Run(LoadGroupBook).Wait();
               LoadModuleData();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Sends cid to get_unit_by_send_log and gets back a unit id (uid) and a unit list. Each
        /// listed unit is matched against HomeworkCourse.UnitList, the matches become SuperModule
        /// entries, and ShowIndex is set to the position of uid, which starts the first status
        /// fetch.
        /// </summary>
        private void LoadModuleData()
        {
            var res = RestService.SendRequest(new Dictionary<string, string>
            {
                {"cid", ClassInfo.Id.ToString()}
            }, "super_homework", "get_unit_by_send_log").Result;
            if (res.Code == RequestResultCode.Success)
            {
                // The anonymous object only gives DeserializeAnonymousType the JSON shape; its
                // single sample element is replaced by the parsed list.
                var oddata = new { data = new { uid = 0, unit_list = new[] { new { id = 0, unit_name = string.Empty, module_id = 0, module_name = string.Empty } }.ToList() } };
                oddata = new { data = JsonConvert.DeserializeAnonymousType(res.Data.ToString(), oddata.data) };
                // Keeps only listed units that exist in UnitList with HasHomework set, ordered by
                // OrderNum. Example: ids 3 and 5 listed, with unit 5 having homework and unit 3
                // not, gives only unit 5.
                var modules = from l in oddata.data.unit_list
                              from u in HomeworkCourse.UnitList
                              where l.id == u.Id && u.HasHomework
                              orderby u.OrderNum
                              select new { unitInfo = l, u.HasPreview, u.HasWorkbook, u.HasTalkie, u.HasDict };

                // Course type 8 removes every lowercase "u" from the unit name and every "M" from
                // the module name, for example "u3" becomes "3" and "M2" becomes "2". Other
                // courses keep the raw unit name and get no ModuleName.
                if (IsSuper)
                {
                    foreach (var module in modules)
                    {
                        ModulesList.Add(new SuperModule
                        {
                            UnitId = module.unitInfo.id,
                            ModuleId = module.unitInfo.module_id,
                            UnitName = module.unitInfo.unit_name.Replace("u", ""),
                            ModuleName = module.unitInfo.module_name.Replace("M", ""),
                            HasPreview = module.HasPreview,
                            HasWorkbook = module.HasWorkbook,
                            HasTalkie = module.HasTalkie,
                            HasDict = module.HasDict
                        });
                    }
                }
                else
                {
                    foreach (var module in modules)
                    {
                        ModulesList.Add(new SuperModule
                        {
                            UnitId = module.unitInfo.id,
                            ModuleId = module.unitInfo.module_id,
                            UnitName = module.unitInfo.unit_name,
                            HasPreview = module.HasPreview,
                            HasWorkbook = module.HasWorkbook,
                            HasTalkie = module.HasTalkie,
                            HasDict = module.HasDict,
                            IsSuper = false
                        });
                    }
                }
                // If no module has the returned uid, FirstOrDefault yields null and IndexOf gives
                // -1. While ShowIndex is still -1 the setter then returns early and no status
                // fetch runs.
                ShowIndex = ModulesList.IndexOf(ModulesList.FirstOrDefault(x => x.UnitId == oddata.data.uid));
                return;
            }
            // The alert is not awaited; the message shown is the text of the response data.
            DisplayAlert("错误", res.Data.ToString(), "确定");
            MessageStatus = 0;
        }
        /// <summary>
        /// Sends cid and the selected unit's id to class_week_complete, which returns first_day as
        /// server time plus the week's items. All state is updated before LoadLayout runs.
        /// </summary>
        private void GetClassHomeworkStatus()
        {
            var res = RestService.SendRequest(new Dictionary<string, string>
            {
                {"cid", ClassInfo.Id.ToString()},
                {"uid", ModulesList[ShowIndex].UnitId.ToString()}
            }, "super_homework", "class_week_complete").Result;
            if (res.Code == RequestResultCode.Success && !string.IsNullOrEmpty(res.Data.ToString()))
            {
                var oddata = new { first_day = 0L, homework = new List<SuperHomeworkItem>() };
                oddata = JsonConvert.DeserializeAnonymousType(res.Data.ToString(), oddata);
                var newfirstday = oddata.first_day.ServerTimeToLocal();
                StartDay = newfirstday.Date;
                // Example: Thistime Wednesday the 10th and first_day Monday the 8th gives 10 ≥ 8
                // and 8+6=14 ≥ 10, so NoHomework is false. With first_day on the 15th, Thistime
                // comes before it, so NoHomework is true.
                NoHomework = Thistime < newfirstday || newfirstday.AddDays(6) < Thistime;
                HomeworkStatusList = oddata.homework;
                MessageStatus = -1;
            }
            else if (res.Code == RequestResultCode.NotExists)
            {
                // NotExists shows an empty week that starts today.
                MessageStatus = 1;
                StartDay = Thistime;
                HomeworkStatusList = new List<SuperHomeworkItem>();
                NoHomework = true;
            }
            else
            {
                // For other failures HomeworkStatusList is left as it was, and the week is reset
                // to start today.
                MessageStatus = 2;
                StartDay = Thistime;
                NoHomework = true;
            }
            // Thistime is reset to the login date, truncated to midnight, so later comparisons
            // on other units ignore the time of day.
            Thistime = LoginInfo.Current.LastLoginTime.ServerTimeToLocal().Date;
            LoadLayout?.Invoke();
        }

        /// <summary>
        /// 改变
        /// </summary>
        private void OnShowIndexChanged()
        {
            if (IsStudentStatus)
            {
                GetStudentHomeworkStatus();
            }
            else
            {
                GetClassHomeworkStatus();
            }
            ShowUName = ModulesList[ShowIndex].UnitName.ToString();
            ShowMName = ModulesList[ShowIndex].ModuleName?.ToString();
            // Falls back to an empty set if the suite request failed or had no entry for this unit.
            ShowAdditionalWorks = AdditionalWorks != null && AdditionalWorks.TryGetValue(ModulesList[ShowIndex].UnitId.ToString(), out var works) ? works : new Dictionary<SuperCourseType, List<GroupBook>>();
        }
        /// <summary>
        /// 布置任务
        /// </summary>
        public ICommand SendHomeworkCommand => new MvxCommand(() =>
        {
            IsLoading = true;
            var _dictionary = new Dictionary<string, object>();
            if (IsStudentStatus)
            {
                _dictionary.Add("SelectStudent", SelectStudent);
            }
            _dictionary.Add("ClassInfo", ClassInfo);
            _dictionary.Add("ShowIndex", ShowIndex);
            _dictionary.Add("ModuleList", ModulesList);
            _dictionary.Add("AdditionalWorks", AdditionalWorks);
            if (MessageStatus == -1)
            {
                _dictionary.Add("StartDay", StartDay);
            }
            SendHomework(_dictionary);
        });
        /// <summary>
        /// Waits for the send page's result dictionary. On success with the same unit it fetches
        /// status again directly. If the send page returned another unit, setting ShowIndex fetches
        /// through the setter instead. IsLoading is reset in every case.
        /// </summary>
        private async void SendHomework(Dictionary<string, object> _dictionary)
        {
            var d = await NavigationService.Navigate<SuperSendHomeworksViewModel, Dictionary<string, object>, Dictionary<string, object>>(_dictionary);
            if ((bool)d["SendStatus"])
            {
                if (ShowIndex == (int)d["ShowIndex"])
                {
                    if (IsStudentStatus)
                    {
                        GetStudentHomeworkStatus();
                    }
                    else
                    {
                        GetClassHomeworkStatus();
                    }
                }
                else
                {
                    ShowIndex = (int)d["ShowIndex"];
                }
            }
            IsLoading = false;
        }
        /// <summary>
        /// 查看任务项详情
        /// </summary>
        public ICommand OpenHomeworkItemCommand => new FreshAwaitCommand(async (s, t) =>
        {
            if (s is SuperHomeworkItem item)
            {
                IsLoading = true;
                var dataList = new List<SuperHomeworkItem>();
                dataList.AddRange(HomeworkStatusList.Where(x => x.DayOfWeek == item.DayOfWeek));
                var courseList = new List<SuperCourseType>();
                // Distinct course types in first-seen order; items of types A, B, A give [A, B].
                foreach (var hw in dataList)
                {
                    if (!courseList.Contains(hw.CourseType))
                    {
                        courseList.Add(hw.CourseType);
                    }
                }

                var dic = new List<object> { ClassInfo, courseList, item.CourseType, item.Id, dataList, IsSuper,CurrentLibraryItem};
                if (IsStudentStatus)
                {
                    dic.Add(SelectStudent.Id);
                }
                await NavigationService.Navigate<SuperTodayHomeworkViewModel, List<object>>(dic);
                IsLoading = false;
            }
            // Completes the awaitable command even when the argument is not a SuperHomeworkItem.
            t.SetResult(true);
        });
        /// <summary>
        /// 查看今日练习情况
        /// </summary>
        public ICommand TodayHomeworkStatusCommand => new FreshAwaitCommand(async (s, t) =>
        {
            IsLoading = true;
            var dataList = new List<SuperHomeworkItem>();
            dataList.AddRange(HomeworkStatusList.Where(x => x.DayOfWeek == Thistime.DayOfWeek));
            var courseList = new List<SuperCourseType>();
            if (!NoHomework && dataList.Count > 0)
            {
                foreach (var hw in dataList)
                {
                    if (!courseList.Contains(hw.CourseType))
                    {
                        courseList.Add(hw.CourseType);
                    }
                }

                // courseList.First() has an element here, since dataList is non-empty and each of
                // its items adds its course type.
                var dic = new List<object> { ClassInfo, courseList, courseList.First(), dataList.First().Id, dataList, IsSuper, CurrentLibraryItem};
                if (IsStudentStatus)
                {
                    dic.Add(SelectStudent.Id);
                }
                await NavigationService.Navigate<SuperTodayHomeworkViewModel, List<object>>(dic);
            }
            else
            {
                ToastManager.ShowError("当日无练习");
            }
            IsLoading = false;
            t.SetResult(true);
        });
        /// <summary>
        /// 查看班级问题讲解
        /// </summary>
        public ICommand ToClassMistakeCommand => new FreshAwaitCommand(async (s, t) =>
        {
            // Does nothing while the library item is unloaded; data that is not Ready goes through
            // the download prompt in SetDownLoad.
            if (CurrentLibraryItem != null)
            {
                if (CurrentLibraryItem.State == BookState.Ready)
                {
                    var dic = new List<object> { ClassInfo };
                    if (IsStudentStatus)
                    {
                        dic.Add(SelectStudent.Id);
                    }
                    await NavigationService.Navigate<SuperMistakeRecorderViewModel, List<object>>(dic);
                }
                else
                {
                    SetDownLoad();
                }
            }
            t.SetResult(true);
        });
        /// <summary>
        /// Loaded in Initialize from the course id; read by the commands that need downloaded book
        /// data.
        /// </summary>
        private LibraryItem _currentLibraryItem;
        public LibraryItem CurrentLibraryItem
        {
            get => _currentLibraryItem;
            set
            {
                if (Equals(_currentLibraryItem, value))
                {
                    return;
                }
                _currentLibraryItem = value;
                RaisePropertyChanged(() => CurrentLibraryItem);
            }
        }
        /// <summary>
        /// 进入预习列表
        /// </summary>
        public ICommand ToPreviewPageCommand => new FreshAwaitCommand(async (s, t) =>
        {
            if (ShowIndex == ModulesList.Count - 1)
            {
                await DisplayAlert("错误", "当前单元没有预习", "确定");
            }
            else
            {
                await NavigationService.Navigate<SuperPreviewListViewModel, int[]>(new int[] { ClassInfo.CourseId, ModulesList[ShowIndex + 1].UnitId });
            }
            t.SetResult(true);
        });
        /// <summary>
        /// 查看练习易错题
        /// </summary>
        public IMvxCommand<int> ToHomeworkPageCommand => new MvxCommand<int>(async (obj) =>
        {
            if (!IsLoading && CurrentLibraryItem != null)
            {
                if (CurrentLibraryItem.State == BookState.Ready)
                {
                    {
                        {
                            var unitId = ModulesList[ShowIndex].UnitId;
                            List<int> subTitleIdList = new List<int>();
                            List<int> titleIdList = new List<int>();
                            var title = 0;
                            if (obj == -1)
                            {
                                var allTitles = (DbHelper.DB as TeacherDbHelper).GetTitleListFromUnit(unitId).Result;
                                foreach (var tl in allTitles.Select(x => x.Id).ToList())
                                {
                                    subTitleIdList.AddRange(DbHelper.DB.GetSubTitleListFromTitleId(tl).Result.Select(x => x.Id));
                                }
                            }
                            else
                            {
                                title = obj;
                                //获取错误题范围
                                var res = RestService.SendRequest(new Dictionary<string, string>
                                {
                                    {"type","0" },
                                    {"uid",ModulesList[ShowIndex].UnitId.ToString()},
                                    { "mid",title.ToString()}
                                }, "super_homework", "get_homework_titles").Result;
                                if (res.Code == RequestResultCode.Success && !string.IsNullOrEmpty(res.Data.ToString()))
                                {
                                    // The one-element list only gives the JSON shape;
                                    // deserialization replaces it.
                                    var newData = new List<SuperHomework>() { new SuperHomework() };
                                    newData = JsonConvert.DeserializeAnonymousType(res.Data.ToString(), newData);
                                    foreach (var item in newData)
                                    {
                                        subTitleIdList.AddRange(DbHelper.DB.GetSubTitleListFromTitleId(item.id).Result.Select(x => x.Id));
                                    }
                                }
                            }
                            // Reached whether or not the request succeeded; the list is empty when
                            // nothing was collected.
                            await NavigationService.Navigate<SuperCheckMistakeViewModel, CheckHomeworkStruct>(new CheckHomeworkStruct(ResourceType.Workbook, subTitleIdList));
                        }
                    }
                }
                else
                {
                    SetDownLoad();
                }
            }
        });
        /// <summary>
        /// 进入听说列表
        /// </summary>
        public IMvxCommand<int> ToTalkiePageCommand => new MvxCommand<int>(async (obj) =>
        {
            if (obj != -1)
            {
                await NavigationService.Navigate<SuperTalkieViewModel, KeyValuePair<string, int>>(new KeyValuePair<string, int>("mid", obj));
            }
            else
            {
                await NavigationService.Navigate<SuperTalkieViewModel, KeyValuePair<string, int>>(new KeyValuePair<string, int>("uid", ModulesList[ShowIndex].UnitId));
            }
        });
        /// <summary>
        /// 进入默写列表
        /// </summary>
        public ICommand ToDictationCommand => new FreshAwaitCommand(async (args, tcs) =>
        {
            if (!IsLoading && CurrentLibraryItem != null)
            {
                if (CurrentLibraryItem.State == BookState.Ready)
                {
                    // Passes the course and the current unit by key, so the order of the entries
                    // does not matter.
                    await NavigationService.Navigate<SuperDictationViewModel, Dictionary<string, int>>(new Dictionary<string, int> { { "CourseId", ClassInfo.CourseId }, { "UnitId", ModulesList[ShowIndex].UnitId } });
                }
                else
                {
                    SetDownLoad();
                }
            }
            // The task completes whether or not the guard passes, so awaiting callers are released.
            tcs.SetResult(true);
        });

        /// <summary>
        /// A non-zero download progress goes straight to the status page. Otherwise the prompt
        /// depends on State: NeedData asks to update, any other state asks to download. The status
        /// page opens only when the user confirms and GetDownload returns true.
        /// </summary>
        private async void SetDownLoad()
        {
            if (CurrentLibraryItem.DownloadInfo.Progress != 0)
            {
                await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(CurrentLibraryItem);
            }
            else
            {
                if (CurrentLibraryItem.State == BookState.NeedData)
                {
                    if (await DisplayAlert("资源有更新", "需要更新当前册别资源", "更新", "暂不更新"))
                    {
                        if (await SuperBookDownloadViewModel.Instance.GetDownload(CurrentLibraryItem))
                        {
                            await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(CurrentLibraryItem);
                        }
                    }
                }
                else
                {
                    if (await DisplayAlert("资源未下载", "是否下载当前册别资源", "下载", "暂不下载"))
                    {
                        if (await SuperBookDownloadViewModel.Instance.GetDownload(CurrentLibraryItem))
                        {
                            await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(CurrentLibraryItem);
                        }
                    }
                }
            }
        }

        #endregion

        #region 模拟家长
        /// <summary>
        /// Re-raised by the IsStudentStatus, SelectStudent and ClassInfo setters, since it reads
        /// all three.
        /// </summary>
        public string ShowTitleName => IsStudentStatus ? SelectStudent.Remark: ClassInfo.ClassName;
        private bool _isStudentStatus;
        public bool IsStudentStatus
        {
            get => _isStudentStatus;
            set
            {
                if (_isStudentStatus == value)
                {
                    return;
                }
                // OnIsStudentStatusChanged runs the matching status fetch before IsStudentStatus
                // itself is raised, so bindings see the new data with the new mode.
                _isStudentStatus = value;
                RaisePropertyChanged(() => SendHomeworkCommand);
                RaisePropertyChanged(() =>ShowTitleName);
                OnIsStudentStatusChanged();
                RaisePropertyChanged(() => IsStudentStatus);
            }
        }
        private StudentInfo _selectStudent;
        public StudentInfo SelectStudent
        {
            get => _selectStudent;
            set
            {
                if (Equals(_selectStudent, value))
                {
                    return;
                }
                _selectStudent = value;
                RaisePropertyChanged(() => SendHomeworkCommand);
                RaisePropertyChanged(() => ShowTitleName);
                RaisePropertyChanged(() => SelectStudent);
            }
        }

        /// <summary>
        /// Clears the student first and then leaves student view, which fetches class status again
        /// through the IsStudentStatus setter.
        /// </summary>
        private void QuitStudentInfo()
        {
            SelectStudent = null;
            IsStudentStatus = false;
        }

        private void OnIsStudentStatusChanged()
        {
            // Clears in place, which raises no notification; the fetch that follows assigns a new
            // list in most outcomes.
            HomeworkStatusList.Clear();
            if (IsStudentStatus)
            {
                GetStudentHomeworkStatus();
            }
            else
            {
                GetClassHomeworkStatus();
            }
        }

        /// <summary>
        /// Same endpoint as the class fetch, with the selected student's id added under
        /// student_ids. Unlike the class fetch, every failure also empties HomeworkStatusList.
        /// </summary>
        private void GetStudentHomeworkStatus()
        {
            var res = RestService.SendRequest(new Dictionary<string, string>
            {
                {"student_ids",SelectStudent.Id.ToString()},
                {"cid", ClassInfo.Id.ToString()},
                {"uid", ModulesList[ShowIndex].UnitId.ToString()}
            }, "super_homework", "class_week_complete").Result;
            if (res.Code == RequestResultCode.Success && !string.IsNullOrEmpty(res.Data.ToString()))
            {
                var oddata = new { first_day = 0L, homework = new List<SuperHomeworkItem>() };
                oddata = JsonConvert.DeserializeAnonymousType(res.Data.ToString(), oddata);
                var newfirstday = oddata.first_day.ServerTimeToLocal();
                // StartDay keeps newfirstday's time of day here; the class fetch stores only its
                // date.
                StartDay = newfirstday;
                // NoHomework means today falls outside the seven-day window starting at first_day.
                NoHomework = Thistime < newfirstday || newfirstday.AddDays(6) < Thistime;
                HomeworkStatusList = oddata.homework;
                MessageStatus = -1;
            }
            else if (res.Code == RequestResultCode.NotExists)
            {
                HomeworkStatusList = new List<SuperHomeworkItem>();
                MessageStatus = 1;
                StartDay = Thistime;
                NoHomework = true;
            }
            else
            {
                HomeworkStatusList = new List<SuperHomeworkItem>();
                MessageStatus = 2;
                StartDay = Thistime;
                NoHomework = true;
            }
            Thistime = LoginInfo.Current.LastLoginTime.ServerTimeToLocal().Date;
            LoadLayout?.Invoke();
        }

        /// <summary>
        /// Opens the student list with [false, ClassInfo, null] and uses the first returned
        /// student. When already in student view, setting IsStudentStatus to true would return
        /// early without fetching, so the fetch is called directly instead.
        /// </summary>
        public IMvxCommand GetStudentListCommand => new MvxCommand(async () =>
        {
            var studentList = await NavigationService.Navigate<SuperStudentListViewModel, List<object>, List<StudentInfo>>(new List<object> { false, ClassInfo, null });
            if (studentList != null)
            {
                SelectStudent = studentList[0];
                if (IsStudentStatus)
                {
                    GetStudentHomeworkStatus();
                }
                else
                {
                    IsStudentStatus = true;
                }
            }
        });
        #endregion
    }
}
