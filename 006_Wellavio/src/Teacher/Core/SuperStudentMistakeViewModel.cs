/*
 * Shows a teacher one student's mistakes in two lists, lets the teacher select them by unit or by
 * error type, and opens a checking screen for the selected ones. Prepare reads the navigation
 * parameters and Initialize starts LoadDataInfo. LoadDataInfo fetches mistake_type 1 into
 * HistoryMistakeList and mistake_type 0 into SpareMistakeList, then shows the history list.
 * OutMistakeList always refers to whichever list is on screen. The selection commands change
 * IsSelect on its items and then call JudgeList, which recomputes the filter flags and
 * SelectCount. ViewMistakeCommand goes on only when SetDownLoad reports that the book's resources
 * are ready.
 */
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;  
using Xamarin.Forms.Internals;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// View model reached by navigation with a positional List&lt;object&gt; parameter, which
    /// Prepare unpacks.
    /// </summary>
    public class SuperStudentMistakeViewModel : NavigateViewModelBase<List<object>>
    {
        /// <summary>
        /// Taken from parameter[2] in Prepare.
        /// </summary>
        private bool _isSuper;
        /// <summary>
        /// Sent as student_id in both mistake requests.
        /// </summary>
        private string _studentId;
        /// <summary>
        /// The class detail Id as a string, sent as class_id when the view is recorded.
        /// </summary>
        private string _cid;

        private string _studentName;
        public string StudentName
        {
            get { return _studentName; }
            set
            {
                if (string.Equals(_studentName, value, StringComparison.Ordinal)) return;
                _studentName = value;
                RaisePropertyChanged(() => StudentName);
            }
        }


        /// <summary>
        /// Items returned for mistake_type 0, shown when tab 1 is selected.
        /// </summary>
        private List<SuperMistakeItem> _spareMistakeList;
        public List<SuperMistakeItem> SpareMistakeList
        {
            get { return _spareMistakeList; }
            set
            {
                // The check compares references, so assigning the same list instance raises
                // nothing. Raising the command properties makes bindings read the getters again,
                // and each getter builds a new command.
                if (SpareMistakeList == value) return;
                _spareMistakeList = value;
                RaisePropertyChanged(() => OnSelectTabCommand);
                RaisePropertyChanged(() => SpareMistakeList);
            }
        }

        /// <summary>
        /// Items returned for mistake_type 1, shown when tab 0 is selected and at first load.
        /// </summary>
        private List<SuperMistakeItem> _historyMistakeList;
        public List<SuperMistakeItem> HistoryMistakeList
        {
            get { return _historyMistakeList; }
            set
            {
                if (HistoryMistakeList == value) return;
                _historyMistakeList = value;
                RaisePropertyChanged(() => OnSelectTabCommand);
                RaisePropertyChanged(() => HistoryMistakeList);
            }
        }

        /// <summary>
        /// Holds the same list object as History or Spare, not a copy. IsSelect changes made here
        /// therefore stay on those items when the user switches tabs and comes back.
        /// </summary>
        private List<SuperMistakeItem> _outMistakeList;
        public List<SuperMistakeItem> OutMistakeList
        {
            get { return _outMistakeList; }
            set
            {
                if (OutMistakeList == value) return;
                _outMistakeList = value;
                RaisePropertyChanged(() => SelectUnitCommand);
                RaisePropertyChanged(() => OnSelectTabCommand);
                RaisePropertyChanged(() => SelectFilterCommand);
                RaisePropertyChanged(() => OutMistakeList);
            }
        }

        private LibraryItem _currentLibraryItem;
        public LibraryItem CurrentLibraryItem
        {
            get { return _currentLibraryItem; }
            set
            {
                if (_currentLibraryItem == value) return;
                _currentLibraryItem = value;
                RaisePropertyChanged(() => CurrentLibraryItem);
            }
        }

        /// <summary>
        /// 0 shows history and 1 shows spare. Other values leave OutMistakeList unchanged.
        /// </summary>
        private int _selectMistakeListType;
        public int SelectMistakeListType
        {
            get { return _selectMistakeListType; }
            set
            {
                if (_selectMistakeListType == value) return;
                _selectMistakeListType = value;
                RaisePropertyChanged(() => OnSelectTabCommand);
                RaisePropertyChanged(() => SelectMistakeListType);
            }
        }

        /// <summary>
        /// Sum of TitleCount over the selected items, not the number of selected items.
        /// </summary>
        private int _selectCount;
        public int SelectCount
        {
            get { return _selectCount; }
            set
            {
                if (_selectCount == value) return;
                _selectCount = value;
                RaisePropertyChanged(() => SelectCount);
            }
        }


        /// <summary>
        /// True when every shown item is selected. SelectFilterCommand reads this flag and the
        /// three below to decide which way to toggle.
        /// </summary>
        private bool _allSelect;
        public bool AllSelect
        {
            get { return _allSelect; }
            set
            {
                if (_allSelect == value) return;
                _allSelect = value;
                RaisePropertyChanged(() => SelectFilterCommand);
                RaisePropertyChanged(() => AllSelect);
            }
        }

        private bool _dictationSelect;
        public bool DictationSelect
        {
            get { return _dictationSelect; }
            set
            {
                if (_dictationSelect == value) return;
                _dictationSelect = value;
                RaisePropertyChanged(() => SelectFilterCommand);
                RaisePropertyChanged(() => DictationSelect);
            }
        }

        private bool _syntaxSelect;
        public bool SyntaxSelect
        {
            get { return _syntaxSelect; }
            set
            {
                if (_syntaxSelect == value) return;
                _syntaxSelect = value;
                RaisePropertyChanged(() => SelectFilterCommand);
                RaisePropertyChanged(() => SyntaxSelect);
            }
        }

        private bool _pmReadingSelect;
        public bool PMReadingSelect
        {
            get { return _pmReadingSelect; }
            set
            {
                if (_pmReadingSelect == value) return;
                _pmReadingSelect = value;
                RaisePropertyChanged(() => SelectFilterCommand);
                RaisePropertyChanged(() => PMReadingSelect);
            }
        }

        /// <summary>
        /// Copied from the class detail in Prepare.
        /// </summary>
        private int _courseId = 0;
        private int CourseId
        {
            get { return _courseId; }
            set
            {
                if (_courseId == value) return;
                _courseId = value;
                RaisePropertyChanged(() => CourseId);
            }
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        /// <summary>
        /// Loading stays on until LoadDataInfo has filled both lists.
        /// </summary>
        public SuperStudentMistakeViewModel(IMvxNavigationService service) : base(service)
        {
            IsLoading = true;
        }

        /// <summary>
        /// Expected order: [0] StudentMistakeInfo, [1] SuperClassDetail, [2] a boxed bool, [3]
        /// LibraryItem. A wrong type at [0] or [1] gives null, and the dereference below throws. A
        /// non-bool at [2] makes the cast throw.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            var classStudentInfo = parameter[0] as StudentMistakeInfo;
            var superClassDetail = parameter[1] as Models.SuperClassDetail;
            _isSuper = (bool)parameter[2];
            CurrentLibraryItem = parameter[3] as LibraryItem;
            CourseId = superClassDetail.CourseId;
            _studentId = classStudentInfo.Id;
            StudentName = classStudentInfo.Name;
            _cid = superClassDetail.Id.ToString();
        }

        /// <summary>
        /// LoadDataInfo is async void and is not awaited, so Initialize returns before the data
        /// arrives. IsLoading marks when it is done.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            LoadDataInfo();
        }
        /// <summary>
        /// Flips one item, then refreshes only the flag for that item's ErrorType plus AllSelect
        /// and SelectCount. An ErrorType outside 1–3 refreshes just those two totals.
        /// </summary>
        public ICommand SelectUnitCommand
        {
            get
            {
                return new MvxCommand<SuperMistakeItem>((obj) =>
                {
                    obj.IsSelect = !obj.IsSelect;
                    JudgeList(obj.ErrorType);
                });
            }
        }

        /// <summary>
        /// The two requests run one after the other, each blocking on a pool thread inside
        /// Task.Run. Any non-success code yields an empty list. JudgeList is not called here, so
        /// the flags stay false until the first selection.
        /// </summary>
        public async void LoadDataInfo()
        {
            HistoryMistakeList = await Task.Run(() =>
            {
                var Param2 = new Dictionary<string, string>
                    {
                        { "student_id",_studentId},
                        { "mistake_type","1"}
                    };
                var mistakeResult = RestService.SendRequest(Param2, "super_homework", "get_mistake_by_student").Result;
                if (mistakeResult.Code == RequestResultCode.Success)
                {
                    return getSuperMistakeItems(mistakeResult);
                }
                else
                {
                    return new List<SuperMistakeItem>();
                }

            });

            SpareMistakeList = await Task.Run(() =>
            {
                var Param = new Dictionary<string, string>
                    {
                        { "student_id",_studentId},
                        { "mistake_type","0"}
                    };
                var result = RestService.SendRequest(Param, "super_homework", "get_mistake_by_student").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    return getSuperMistakeItems(result);
                }
                else
                {
                    return new List<SuperMistakeItem>();
                }
            });
            // Starts on the history tab, matching the default SelectMistakeListType of 0.
            OutMistakeList = HistoryMistakeList;
            IsLoading = false;
        }

        /// <summary>
        /// Sets display names from the ids, for example ModuleId 3 and UnitId 2 give "M3" and "U2".
        /// It needs a non-empty list because it reads element 0 before the loop.
        /// </summary>
        private List<SuperMistakeItem> showVisiable(List<SuperMistakeItem> MistakeList)
        {
            MistakeList[0].ModuleName = "M" + MistakeList[0].ModuleId.ToString();
            MistakeList[0].UnitName = "U" + MistakeList[0].UnitId.ToString();
            for (int i = 1; i < MistakeList.Count; i++)
            {
                MistakeList[i].ModuleName = "M" + MistakeList[i].ModuleId.ToString();
                MistakeList[i].UnitName = "U" + MistakeList[i].UnitId.ToString();
            }
            return MistakeList;
        }

        /// <summary>
        /// Deserializes result.Data into items and replaces a null result with an empty list. It
        /// sorts by module descending, then unit and error type ascending. For example, (M1,U2),
        /// (M2,U1), (M1,U1) become (M2,U1), (M1,U1), (M1,U2).
        /// </summary>
        private List<SuperMistakeItem> getSuperMistakeItems(RequestResult result)
        {
            var SuperMistakeItemList = JsonConvert.DeserializeObject<List<SuperMistakeItem>>(result.Data.ToString());
            if (SuperMistakeItemList == null)
            {
                SuperMistakeItemList = new List<SuperMistakeItem>();
            }
            SuperMistakeItemList = SuperMistakeItemList.OrderByDescending(x => x.ModuleId).ThenBy(x => x.UnitId).ThenBy(x => x.ErrorType).ToList();
            return new List<SuperMistakeItem>(SuperMistakeItemList);
        }

        /// <summary>
        /// Stops whenever SetDownLoad returns true, that is, whenever the book is not in Default
        /// state. Otherwise it gathers the MistakeDatas of every selected shown item. Two selected
        /// items with 3 and 2 entries send num "5" and pass five SubTitleIds in list order.
        /// </summary>
        public ICommand ViewMistakeCommand
        {
            get
            {
                return new MvxCommand<int>(async (obj) =>
                {
                    if(await SetDownLoad()) return;
                    List<SuperMistake> _checklist = new List<SuperMistake>();
                    OutMistakeList.Where(x => x.IsSelect).ForEach(x => { _checklist.AddRange(x.MistakeDatas); });
                    if (_checklist.Count() > 0)
                    {
                        // The view is recorded on the server before navigating. Its result is not
                        // checked before the navigation.
                        var setMistake = await RestService.SendRequest(new Dictionary<string, string>
                        {
                            {"class_id", _cid},
                            {"num", _checklist.Count().ToString()},
                        }, "super_homework", "set_mistake_view");
                        var HomeWorkChecklist = _checklist.Select(x => x.SubTitleId).ToList();
                        await NavigationService.Navigate<SuperCheckMistakeViewModel, CheckHomeworkStruct>(new CheckHomeworkStruct(ResourceType.Workbook, HomeWorkChecklist));
                    }
                    else
                    {
                        // With nothing selected, no request is sent and an error toast appears
                        // instead.
                        ToastManager.ShowError("未选择任何错题");
                    }
                });
            }
        }

        /// <summary>
        /// Returns false only for BookState.Default. Every other path returns true, whether the
        /// user accepts, declines or the download fails, so the caller stops. NeedData asks about
        /// an update. Otherwise a Progress of 0 asks about a download, and any other progress goes
        /// straight to the download status screen.
        /// </summary>
        private async Task<bool> SetDownLoad()
        {
            if (CurrentLibraryItem.State == BookState.Default)
            {
                return false;
            }
            else if (CurrentLibraryItem.State == BookState.NeedData)
            {
                var needRefreshResource = await DisplayAlert("资源有更新", "需要更新当前册别资源", "更新", "暂不更新");
                if (needRefreshResource)
                {
                    var result = await SuperBookDownloadViewModel.Instance.GetDownload(CurrentLibraryItem);
                    if (result)
                    {
                        await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(CurrentLibraryItem);
                    }
                }
            }
            else if (CurrentLibraryItem.DownloadInfo.Progress == 0)
            {
                var needDownload = await DisplayAlert("资源未下载", "是否下载当前册别资源", "下载", "暂不下载");
                if (needDownload)
                {
                    var result = await SuperBookDownloadViewModel.Instance.GetDownload(CurrentLibraryItem);
                    if (result)
                    {
                        await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(CurrentLibraryItem);
                    }
                }
            }
            else
            {
                await NavigationService.Navigate<SuperDownloadStatusViewModel, LibraryItem>(CurrentLibraryItem);
            }
            return true;
        }

        /// <summary>
        /// Swaps the shown list by tab index. JudgeList(11) then recomputes all three type flags
        /// for the newly shown items.
        /// </summary>
        public ICommand OnSelectTabCommand
        {
            get
            {
                return new MvxCommand<int>((obj) =>
                {
                    SelectMistakeListType = obj;
                    if (SelectMistakeListType == 0)
                    {
                        OutMistakeList = HistoryMistakeList;
                    }
                    else if (SelectMistakeListType == 1)
                    {
                        OutMistakeList = SpareMistakeList;
                    }
                    JudgeList(11);

                });
            }
        }



        /// <summary>
        /// Argument 0 targets ErrorType 1, argument 1 targets ErrorType 2 and argument 2 targets
        /// ErrorType 3. Any other value targets every item. Matching items are set to the inverse
        /// of the current flag. With three ErrorType 1 items and two of them selected,
        /// DictationSelect is false, so all three become selected and the flag turns true.
        /// </summary>
        public MvxCommand<int> SelectFilterCommand
        {
            get
            {
                return new MvxCommand<int>((obj) =>
                {
                    switch (obj)
                    {
                        case 0:
                            OutMistakeList.FindAll(x => x.ErrorType == 1).ForEach(x => x.IsSelect = !DictationSelect);
                            JudgeList(1);
                            break;
                        case 1:
                            OutMistakeList.FindAll(x => x.ErrorType == 2).ForEach(x => x.IsSelect = !SyntaxSelect);
                            JudgeList(2);
                            break;
                        case 2:
                            OutMistakeList.FindAll(x => x.ErrorType == 3).ForEach(x => x.IsSelect = !PMReadingSelect);
                            JudgeList(3);
                            break;
                        default:
                            OutMistakeList.ForEach(x => x.IsSelect = !AllSelect);
                            // 11 is the JudgeList code that refreshes all three type flags.
                            JudgeList(11);
                            break;

                    }
                });
            }
        }

        /// <summary>
        /// Types 1–3 refresh one flag, 11 refreshes all three, and any other value refreshes none.
        /// AllSelect and SelectCount are then recomputed every time. An empty list clears all four
        /// flags and returns, leaving SelectCount unchanged.
        /// </summary>
        private void JudgeList(int type = -1)
        {
            if (OutMistakeList.Count == 0)
            {
                DictationSelect = false;
                SyntaxSelect = false;
                PMReadingSelect = false;
                AllSelect = false;
                return;
            }
            switch (type)
            {
                case 1:
                    // All() is true on an empty group. If the list holds only ErrorType 2 items,
                    // DictationSelect becomes true.
                    DictationSelect = OutMistakeList.FindAll(x => x != null && x.ErrorType == 1).All(x => x.IsSelect);
                    break;
                case 2:
                    SyntaxSelect = OutMistakeList.FindAll(x => x != null && x.ErrorType == 2).All(x => x.IsSelect);
                    break;
                case 3:
                    PMReadingSelect = OutMistakeList.FindAll(x => x != null && x.ErrorType == 3).All(x => x.IsSelect);
                    break;
                case 11:
                    DictationSelect = OutMistakeList.FindAll(x => x != null && x.ErrorType == 1).All(x => x.IsSelect);
                    SyntaxSelect = OutMistakeList.FindAll(x => x != null && x.ErrorType == 2).All(x => x.IsSelect);
                    PMReadingSelect = OutMistakeList.FindAll(x => x != null && x.ErrorType == 3).All(x => x.IsSelect);
                    break;
            }
            // A null entry makes AllSelect false. SelectCount skips null entries.
            AllSelect = OutMistakeList.All(x => x != null && x.IsSelect);
            SelectCount = OutMistakeList.FindAll(x => x != null && x.IsSelect).Sum(x => x.TitleCount);
        }

        /// <summary>
        /// Reports true through the second callback argument only after Close has finished.
        /// </summary>
        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                {
                    await Close();
                    b.SetResult(true);
                });
            }
        }
    }

}
