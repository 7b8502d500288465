/*
 * Runs a timed, landscape-only workbook exercise session: it builds a list of exercise items for a
 * unit or for a single subtitle, shows one template view per selected item, tracks each item's
 * answer and assignment state, and ends by submitting, closing or switching content. Prepare
 * stores the HomeworkType. Initialize forces landscape and starts LoadData, which fills the title
 * and subtitle lists on a worker thread, then selects the start item and starts the one-second
 * timer. Setting SelectedItem saves the old view's answer, updates item states and builds the next
 * view through LoadTemplate. The bound commands step between items, mark items as assigned, share
 * a snapshot with a class chat and close the screen, and each close path hands a different result
 * back to the caller.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using IScreenOrientationManager = Wellavio.Shared.Interface.IScreenOrientationManager;

#endregion

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Receives a HomeworkType on navigation and returns an object on close. Which object it
    /// returns depends on the close path and on CurrentType.Type (see ClosedCommand and Finish).
    /// </summary>
    public class ExerciseViewModel : NavigateViewModelBase<HomeworkType, object>, ISessionClosedCallback
    {
        /// <summary>
        /// Titles in scope, searched by Id whenever a subtitle's parent title is needed. In the
        /// Type 2 path it holds a single title.
        /// </summary>
        private List<HomeworkWorkbookTitle> _titleList;
        /// <summary>
        /// Subtitles in scope, sorted by Order. When LoadData builds the exercise list itself, item
        /// i takes its ID from _subTitleList[i - 1].
        /// </summary>
        private List<HomeworkWorkbookSubTitle> _subTitleList = new List<HomeworkWorkbookSubTitle>();
        private List<int> _notDidList = new List<int>();
        /// <summary>
        /// One answer holder per subtitle, matched by SubTitleId and handed to each template view
        /// as its Result, so a revisited subtitle gets back the same object.
        /// </summary>
        private List<TitleResult> _userAnswers;
        /// <summary>
        /// Per title Id, the answers used by L3_2 views: one string slot per subtitle of that
        /// title, shared by all of that title's subtitles.
        /// </summary>
        private Dictionary<int, List<string>> _titleAnswer = new Dictionary<int, List<string>>();
        /// <summary>
        /// Set only in the Type 2 path and sent as the tid parameter by GroupSolutionCommand.
        /// </summary>
        private string _subTitleID;

        /// <summary>
        /// Both the timer's tick length and the amount each tick adds to _totalTime.
        /// </summary>
        private readonly TimeSpan INTERVAL = TimeSpan.FromSeconds(1);
        private TimeSpan _totalTime;
        private CustomTimer _timer;

        /// <summary>
        /// Sets the landscape lock and creates the timer without starting it; LoadData starts it
        /// once an item is selected. Each path that closes the screen clears the lock again.
        /// </summary>
        public ExerciseViewModel(IMvxNavigationService service) : base(service)
        {
            CommonConstant.LockLandscape = true;
            _timer = new CustomTimer(INTERVAL, OnTimer);
            _totalTime = TimeSpan.FromSeconds(0);
        }

        /// <summary>
        /// Raised with the zero-based position of the newly selected item, that is Index - 1.
        /// </summary>
        public event Action<int> IndexChanged;

        private HomeworkType _currentType;
        public HomeworkType CurrentType
        {
            get => _currentType;
            set
            {
                if (Equals(_currentType, value)) return;
                _currentType = value;
                RaisePropertyChanged(() => CurrentType);
            }
        }

        private double _visualHeight;
        public double VisualHeight
        {
            get => _visualHeight;
            set
            {
                if (_visualHeight == value) return;
                _visualHeight = value;
                RaisePropertyChanged(()=>VisualHeight);
            }
        }

        private ExerciseItem _selectedItem;

        /// <summary>
        /// The commands are properties that build a new Command on every read, so raising their
        /// names makes bindings fetch fresh ones. OnSelectedItemChanged runs before SelectedItem
        /// itself is announced, so listeners already see the updated states and view.
        /// </summary>
        public ExerciseItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Equals(_selectedItem, value)) return;
                _selectedItem = value;
                RaisePropertyChanged(() => PlayCommand);
                RaisePropertyChanged(() => SelectedPreviewCommand);
                RaisePropertyChanged(() => SelectedNextCommand);
                RaisePropertyChanged(() => SelectedToCurrentCommand);
                OnSelectedItemChanged();
                RaisePropertyChanged(() => SelectedItem);
            }
        }

        private int _titleCount;
        public int TitleCount
        {
            get => _titleCount;
            private set
            {
                if (_titleCount == value) return;
                _titleCount = value;
                RaisePropertyChanged(() => TitleCount);
            }
        }

        private TemplateBase _currentTitle;
        /// <summary>
        /// The attribute keeps the PropertyChanged weaver from adding its own notification here;
        /// the setter raises it by hand after the dependent commands.
        /// </summary>
        [PropertyChanged.DoNotNotify]
        public TemplateBase CurrentTitleView
        {
            get => _currentTitle;
            private set
            {
                if (Equals(_currentTitle, value)) return;
                _currentTitle = value;
                RaisePropertyChanged(() => SelectedPreviewCommand);
                RaisePropertyChanged(() => SelectedNextCommand);
                RaisePropertyChanged(() => GroupSolutionCommand);
                RaisePropertyChanged(() => CurrentTitleView);
            }
        }

        private List<ExerciseItem> _exercises;
        public List<ExerciseItem> Exercises
        {
            get => _exercises;
            set
            {
                if (Equals(Exercises, value)) return;
                _exercises = value;
                RaisePropertyChanged(() => SelectedPreviewCommand);
                RaisePropertyChanged(() => SelectedNextCommand);
                RaisePropertyChanged(() => Exercises);
            }
        }

        private string _usedTime;
        public string UsedTime
        {
            get => _usedTime;
            set
            {
                if (string.Equals(_usedTime, value, StringComparison.Ordinal)) return;
                _usedTime = value;
                RaisePropertyChanged(() => UsedTime);
            }
        }

        private int _homeworkCount;
        /// <summary>
        /// Number of items in the assigned state. It is counted after loading and raised by one in
        /// SelectedToCurrentCommand.
        /// </summary>
        public int Homeworkount
        {
            get => _homeworkCount;
            private set
            {
                if (_homeworkCount == value) return;
                _homeworkCount = value;
                RaisePropertyChanged(() => SelectedToCurrentCommand);
                RaisePropertyChanged(() => Homeworkount);
            }
        }

        private bool _needDoHomework;
        /// <summary>
        /// 是否需要布置作业
        /// </summary>
        public bool NeedDoHomework
        {
            get => _needDoHomework;
            set
            {
                if (_needDoHomework == value) return;
                _needDoHomework = value;
                RaisePropertyChanged(() => NeedDoHomework);
            }
        }

        private bool _submitVisbile;
        /// <summary>
        /// True once no item is left in the notanswered state; recomputed on every selection
        /// change.
        /// </summary>
        public bool SubmitVisbile
        {
            get => _submitVisbile;
            private set
            {
                if (_submitVisbile == value) return;
                _submitVisbile = value;
                RaisePropertyChanged(() => SubmitVisbile);
            }
        }

        private string _titleDescription;
        public string TitleDescription
        {
            get => _titleDescription;
            set
            {
                if (string.Equals(_titleDescription, value, StringComparison.Ordinal)) return;
                _titleDescription = value;
                RaisePropertyChanged(() => TitleDescription);
            }
        }

        /// <summary>
        /// Runs before Initialize, so CurrentType is set by the time LoadData reads it.
        /// </summary>
        public override void Prepare(HomeworkType parameter)
        {
            CurrentType = parameter;
        }

        public override Task Initialize()
        {
            // Landscape is forced before loading. LoadData is not awaited, so Initialize completes
            // while the exercises are still loading.
            DependencyService.Get<IScreenOrientationManager>().ForceLandscape();
            LoadData();
            return base.Initialize();
        }

        private async void LoadData()
        {
            // startIndex is written inside the worker lambda and read only after the await, once
            // the worker has finished.
            int startIndex = 0;
            this.Exercises = await Task.Run(() =>
            {
                List<ExerciseItem> exercises = new List<ExerciseItem>();
                // Type 2 covers a single subtitle given by Items[0], together with its parent
                // title, both read by primary key. The passed Items become the exercise list, and
                // no Index is assigned to them here.
                if (CurrentType.Type == 2)
                {
                    TeacherDbHelper db = DbHelper.DB as TeacherDbHelper;
                    _titleList = new List<HomeworkWorkbookTitle>();
                    _titleList.Add(db.GetOneFromPk<HomeworkWorkbookTitle>(CurrentType.Items[0].TitleID).Result);
                    _subTitleID = CurrentType.Items[0].ID.ToString();
                    _subTitleList = new List<HomeworkWorkbookSubTitle>();
                    _subTitleList.Add(db.GetOneFromPk<HomeworkWorkbookSubTitle>(CurrentType.Items[0].ID).Result);
                    _subTitleList = _subTitleList.OrderBy(x => x.Order).ToList();
                    NeedDoHomework = false;
                    startIndex = 0;
                    exercises = CurrentType.Items;
                }
                else
                {
                    // Type 1 needs homework only when no item list was passed in. Type 0 asks the
                    // server through LoadUnitState and blocks the worker thread until it answers.
                    if (CurrentType.Type == 1)
                    {
                        NeedDoHomework = CurrentType.Items == null;
                    }
                    else if (CurrentType.Type == 0)
                    {
                        LoadUnitState().Wait();
                    }
                    List<HomeworkWorkbookTitle> titles = DbHelper.DB.GetTableDataList<HomeworkWorkbookTitle>().Result;
                    // Keeps only titles of the current course and unit, then gathers every
                    // subtitle of each and sorts them by Order. TitleCount is therefore the
                    // subtitle total for the unit.
                    _titleList = titles.Where(x => x.CourseId == CurrentType.CourseID && x.UnitId == CurrentType.UnitID).ToList();
                    foreach (var title in _titleList)
                    {
                        _subTitleList.AddRange((DbHelper.DB as TeacherDbHelper).GetSubTitleList(title.Id).Result);
                    }

                    _subTitleList = _subTitleList.OrderBy(x => x.Order).ToList();
                    TitleCount = _subTitleList.Count;

                    // The list is rebuilt from the subtitles unless an item list was passed in,
                    // homework is not needed, and the list's size equals TitleCount. With
                    // NeedDoHomework, only the item at StartIndex + 1 starts assignable and the
                    // rest start notanswered; otherwise all start assignable. Example: 12
                    // subtitles with 10 passed items gives 12 new items.
                    if (NeedDoHomework || CurrentType.Items == null || (CurrentType.Items != null && CurrentType.Items.Count != TitleCount))
                    {
                        for (int i = 1; i <= TitleCount; i++)
                        {
                            exercises.Add(new ExerciseItem()
                            {
                                ID = _subTitleList[i - 1].Id,
                                ExerciseState = NeedDoHomework ? (i == CurrentType.StartIndex + 1 ? ExerciseStateType.assignable : ExerciseStateType.notanswered) : ExerciseStateType.assignable
                            });
                        }
                    }
                    else
                    {
                        exercises = CurrentType.Items;
                    }

                    // Index is 1-based and set in list order, while StartIndex is 0-based, so with
                    // StartIndex 2 the item with Index 3 starts selected. The navigation code
                    // relies on this when it steps with Exercises[Index] and Exercises[Index - 2].
                    for (int i = 1; i <= exercises.Count; i++)
                    {
                        var exerciseItem = exercises[i - 1];
                        exerciseItem.Index = i;
                        exerciseItem.IsSelected = i == CurrentType.StartIndex + 1;
                    }
                }
                // One empty result per subtitle, in subtitle order.
                _userAnswers = _subTitleList.Select(x => new TitleResult() { SubTitleId = x.Id }).ToList();
                startIndex = CurrentType.StartIndex;
                // Counts items that are already assigned, for example in a passed-in list.
                Homeworkount = exercises.Count(x => x.ExerciseState == ExerciseStateType.assigned);
                return exercises;
            });

            // With no items, the user is alerted on the main thread and nothing is selected, so no
            // view is built and the timer stays stopped.
            if (Exercises.Count() == 0)
            {
                Device.BeginInvokeOnMainThread(async () => { await DisplayAlert("提示", "题目加载异常，请清空缓存重新下载。", "确定"); });
                return;
            }
            // Setting SelectedItem builds the first view through OnSelectedItemChanged; the timer
            // starts only afterwards.
            SelectedItem = Exercises[startIndex];
            _timer.Start();
        }

        /// <summary>
        /// Asks the server about this unit. A Data value of "0" means homework is still needed, and
        /// any failure code means it is not.
        /// </summary>
        private async Task LoadUnitState()
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("uid", CurrentType.UnitID.ToString());
            RequestResult result = await RestService.SendRequest(param, "homework", "teacher_completed");
            if (result.Code == RequestResultCode.Success)
            {
                NeedDoHomework = result.Data.ToString() == "0";
            }
            else
            {
                NeedDoHomework = false;
            }
        }

        /// <summary>
        /// GetCurrentAnswer runs first, while CurrentTitleView is still the previous view, so that
        /// view's answer is stored into its Result before LoadTemplate replaces it.
        /// </summary>
        private void OnSelectedItemChanged()
        {
            GetCurrentAnswer();
            if (SelectedItem != null)
            {
                foreach (var exerciseItem in Exercises)
                {
                    exerciseItem.IsSelected = false;
                }
                SelectedItem.IsSelected = true;
                // Visiting a notanswered item makes it assignable when homework is needed or Type
                // is 0. This is how items leave notanswered and eventually make Submit visible.
                if ((NeedDoHomework || CurrentType.Type == 0) && SelectedItem.ExerciseState == ExerciseStateType.notanswered)
                {
                    SelectedItem.ExerciseState = ExerciseStateType.assignable;
                }

                SubmitVisbile = !Exercises.Any(x => x.ExerciseState == ExerciseStateType.notanswered);
                IndexChanged?.Invoke(SelectedItem.Index - 1);
                // Audio of the previous item stops before the new view is built, since that view
                // may start its own audio.
                AudioPlayerManager.StopMediaPlaying(false);
                LoadTemplate();
            }
        }

        /// <summary>
        /// Maps the parent title's Template string to a view class name in two passes, then creates
        /// that view and fills it with the subtitle's data and stored answer. If the selected ID
        /// matches no subtitle, the first subtitle is used.
        /// </summary>
        private void LoadTemplate()
        {
            HomeworkWorkbookSubTitle curSubTitle = _subTitleList.FirstOrDefault(x => x.Id == SelectedItem.ID);
            if (curSubTitle == null)
                curSubTitle = _subTitleList[0];

            HomeworkWorkbookTitle curTitle = _titleList.First(x => x.Id == curSubTitle.TitleId);
            string templateName = curTitle.Template;
            // First pass: some full template codes are replaced by others before the name is
            // shortened.
            if (curTitle.Template.Contains("L1-4-3") || curTitle.Template.Contains("L1-4-4") || curTitle.Template.Contains("L1-4-6"))
            {
                templateName = "L1-2-1";
            }
            else if (curTitle.Template.Contains("L1-4-1") || curTitle.Template.Contains("L1-4-2"))
            {
                templateName = "L1-3-1";
            }
            else if (curTitle.Template.Contains("L1-1-5"))
            {
                templateName = "L1-4";
            }
            else if (curTitle.Template.Contains("L2-3-3"))
            {
                templateName = "L2-1-1";
            }
            else if (curTitle.Template.Contains("L7") && !curTitle.Template.Contains("L7-3-3"))
            {
                templateName = "L7-1";
            }

            // Dashes become underscores, and the name is cut to two characters past the first
            // underscore. Example: L1-4-3 maps to L1-2-1, becomes L1_2_1, the first underscore is
            // at 2, and Substring(0, 4) gives L1_2.
            templateName = templateName.Replace("-", "_");
            templateName = templateName.Substring(0, templateName.IndexOf('_') + 2);
            // Second pass: shortened names are folded onto shared views. Example: L10-3-2 becomes
            // L10_3 after the cut, and the L10 branch trims at the last underscore to give L10.
            if (templateName.Contains("L3_3") || templateName.Contains("L3_4"))
            {
                templateName = "L3_1";
            }
            else if (templateName.Contains("L4"))
            {
                templateName = "L4_1";
            }
            else if (templateName.Contains("L6"))
            {
                templateName = "L6_1";
            }
            else if (templateName.Contains("L8_3") || templateName.Contains("L8_1"))
            {
                templateName = "L8_2";
            }
            else if (templateName.Contains("L9"))
            {
                templateName = "L9_1";
            }
            else if (templateName.Contains("L10"))
            {
                templateName = templateName.Substring(0, templateName.LastIndexOf('_'));
            }

            // Resource folder for the title's unit, with a trailing slash so that file names can
            // be appended.
            string path = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(curTitle.UnitId.ToString()) + "/";

            // The view type is resolved by name within the Wellavio.Shared namespace. A mapped
            // name with no matching class makes Type.GetType return null, and CreateInstance then
            // throws.
            TemplateBase templateView = Activator.CreateInstance(Type.GetType("Wellavio.Shared." + templateName)) as TemplateBase;
            // The stored result for this subtitle is passed as is, so answers the view writes into
            // it persist across navigation.
            templateView.Result = _userAnswers.First(x => x.SubTitleId == curSubTitle.Id);
            templateView.ResourcePath = path;
            templateView.Title = curTitle.Title;
            templateView.SubTitle = curSubTitle;
            templateView.Template = curTitle.Template;
            templateView.Description = curTitle.Description;
            templateView.Image = curTitle.Image;
            templateView.Audio = curTitle.Audio;

            // L3_2 views share one answer list per title. It is created on the first visit with
            // one empty slot per subtitle of the title, and the view also gets its position within
            // that title's subtitle list.
            if (templateView is L3_2)
            {
                L3_2 templateView2 = templateView as L3_2;
                var allSubTitle = DbHelper.DB.GetSubTitleListFromTitleId(curTitle.Id).Result;
                if (!_titleAnswer.ContainsKey(curTitle.Id))
                {
                    _titleAnswer[curTitle.Id] = new List<string>();
                    var currentSubTitles = allSubTitle.Where(x => x.TitleId == curTitle.Id).ToList();
                    foreach (var subTitle in currentSubTitles)
                    {
                        _titleAnswer[curTitle.Id].Add("");
                    }
                }
                templateView2.CurrentIndex = allSubTitle.ToList().FindIndex(x => x.Id == curSubTitle.Id);
                templateView2.PreviousAnswer = _titleAnswer[curTitle.Id];
            }
            CurrentTitleView = templateView;

            // Subtitle audio starts automatically when the view is shown.
            if (!string.IsNullOrEmpty(curSubTitle.Audio))
            {
                AudioPlayerManager.PlayLocalAudio(CurrentTitleView.ResourcePath + CurrentTitleView.SubTitle.Audio);
            }

            // Header text: the unit's name looked up in HomeworkCourse.UnitList, a space, then the
            // title's description.
            TitleDescription = HomeworkCourse.UnitList.First(x => x.Id == curTitle.UnitId).UnitName + " " + curTitle.Description;
        }

        /// <summary>
        /// Does nothing before the first view exists.
        /// </summary>
        private void GetCurrentAnswer()
        {
            CurrentTitleView?.GetResult(false);
        }

        /// <summary>
        /// Past the last subtitle, it jumps to the first notanswered item if any remains and
        /// otherwise only saves the current answer. Before that point, Exercises[Index] is the next
        /// item because Index is 1-based: from Index 3 it selects Exercises[3], which has Index 4.
        /// </summary>
        private void NextTitle()
        {
            if (SelectedItem.Index >= _subTitleList.Count)
            {
                //如果还有未回答的题目，则定位到此
                if (Exercises.Any(x => x.ExerciseState == ExerciseStateType.notanswered))
                {
                    SelectedItem = Exercises.FirstOrDefault(x => x.ExerciseState == ExerciseStateType.notanswered);
                }
                else
                {
                    GetCurrentAnswer();
                }
            }
            else
            {
                SelectedItem = Exercises[SelectedItem.Index];
            }
        }

        /// <summary>
        /// After the user confirms, it submits the course and unit, and both Success and ErrorParam
        /// count as done. Type 1 returns the exercise list to the caller, while other types show a
        /// toast and return null. Any other code shows the server's Data as an error and keeps the
        /// screen open.
        /// </summary>
        private async void Finish()
        {
            AudioPlayerManager.StopMediaPlaying(false);

            var action = await DisplayAlert("提示", "所有题目都已完成，确定提交吗？", "提交", "检查一下");
            if (action)
            {
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("cid", CurrentType.CourseID.ToString());
                param.Add("uid", CurrentType.UnitID.ToString());
                RequestResult result = await RestService.SendRequest(param, "homework", "teacher_submit");
                if (result.Code == RequestResultCode.Success || result.Code == RequestResultCode.ErrorParam)
                {
                    CommonConstant.LockLandscape = false;
                    if (CurrentType.Type == 1)
                    {
                        await Close(Exercises);
                    }
                    else
                    {
                        ToastManager.ShowNormal("提交成功");
                        await Close(null);
                    }
                    Exercises = null;
                }
                else
                {
                    await DisplayAlert("错误", result.Data.ToString(), "确定");
                }
            }
        }

        /// <summary>
        /// Adds one interval per tick and switches to a format with an hours field once the total
        /// exceeds 59 minutes. Example: 125 s gives 02:05, and 3,570 s (59.5 min) gives 00:59:30.
        /// </summary>
        void OnTimer()
        {
            _totalTime = _totalTime.Add(INTERVAL);
            if (_totalTime.TotalMinutes > 59)
            {
                UsedTime = $"{_totalTime.Hours:D2}:{_totalTime.Minutes:D2}:{_totalTime.Seconds:D2}";
            }
            else
            {
                UsedTime = $"{_totalTime.Minutes:D2}:{_totalTime.Seconds:D2}";
            }
        }

        /// <summary>
        /// Callback for the team session that GroupSolutionCommand starts with this instance. It
        /// passes the account on to GlobalData with false.
        /// </summary>
        public void OnSessionClosed(string account)
        {
            GlobalData.Current.RaiseReadMessage(account, false);
        }

        /// <summary>
        /// Posts a non-empty comment for dataId together with the selected class id; the request is
        /// not awaited and its result is ignored. A null or empty comment sends nothing.
        /// </summary>
        public void OnCommentComplete(string dataId, string comment)
        {
            if (!string.IsNullOrEmpty(comment))
            {
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("id", dataId);
                param.Add("content", comment);
                param.Add("cid", ToClassViewModel.SelectedClass.Id.ToString());
                RestService.SendRequest(param, "homework", "title_answer");
            }
        }

        #region command
        /// <summary>
        /// Replays the selected subtitle's audio from the unit's resource folder on a worker
        /// thread. Subtitles without audio do nothing.
        /// </summary>
        public Command PlayCommand => new Command(() =>
        {
            HomeworkWorkbookSubTitle curSubTitle = _subTitleList.First(x => x.Id == SelectedItem.ID);

            if (!string.IsNullOrEmpty(curSubTitle.Audio))
            {
                Task.Run(() =>
                {
                    HomeworkWorkbookTitle curTitle = _titleList.First(x => x.Id == curSubTitle.TitleId);
                    string path = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(curTitle.UnitId.ToString()) + "/";
                    AudioPlayerManager.PlayLocalAudio(path + curSubTitle.Audio);
                });
            }
        });

        /// <summary>
        /// On the first item it only saves the current answer. Otherwise Exercises[Index - 2] is
        /// the previous item; for example, Index 3 selects Exercises[1], which has Index 2.
        /// </summary>
        public Command SelectedPreviewCommand => new Command(() =>
        {
            if (SelectedItem.Index == 1)
            {
                GetCurrentAnswer();
                return;
            }
            SelectedItem = Exercises[SelectedItem.Index - 2];
        });

        public Command SelectedNextCommand => new Command(() =>
        {
            NextTitle();
        });

        /// <summary>
        /// Moves an assignable item to assigned and increases the count. Items in other states are
        /// left unchanged, so repeated presses on one item count only once.
        /// </summary>
        public Command SelectedToCurrentCommand => new Command(() =>
        {
            if (SelectedItem.ExerciseState == ExerciseStateType.assignable)
            {
                SelectedItem.ExerciseState = ExerciseStateType.assigned;
                Homeworkount++;
            }
        });

        /// <summary>
        /// Each case hands back a different result. With homework needed, it asks the user first
        /// and returns null. Type 2 returns the selected item and forces portrait after a 400 ms
        /// delay, Type 1 returns the exercise list, and other types return null. tcs is completed
        /// on every path so that the command can finish.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            AudioPlayerManager.StopMediaPlaying(false);
            if (NeedDoHomework)
            {
                var action = await DisplayAlert("提示", "还有题目未完成，你确定要离开吗？", "离开", "继续答题");
                if (action)
                {
                    CommonConstant.LockLandscape = false;
                    await Close(null);
                    Exercises.Clear();
                    Exercises = null;
                }
            }
            else
            {
                CommonConstant.LockLandscape = false;
                if (CurrentType.Type == 2)
                {
                    await Close(SelectedItem);
                    await Task.Delay(400);
                    DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
                }
                else
                {
                    await Close(CurrentType.Type == 1 ? Exercises : null);
                    Exercises = null;
                }

            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Only starts Finish, which is async void and is not awaited.
        /// </summary>
        public Command SubmitCommand => new Command(() =>
        {
            Finish();
        });

        /// <summary>
        /// Needs a selected class and otherwise completes at once. It asks the server for answer
        /// data for the class and _subTitleID, then sends a snapshot of the current view, or the
        /// first subtitle's thumbnail if no snapshot is taken, to the class chat. Finally it opens
        /// a team session whose message carries the returned data, with this instance as the closed
        /// callback.
        /// </summary>
        public ICommand GroupSolutionCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            if (ToClassViewModel.SelectedClass == null)
            {
                tcs.SetResult(true);
                return;
            }
            IMessagingManager messagingManager = DependencyService.Get<IMessagingManager>();
            {
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("cid", ToClassViewModel.SelectedClass.Id.ToString());
                param.Add("tid", _subTitleID);
                var result = RestService.SendRequest(param, "homework", "title_answer").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    string thumbImagePath = CommonConstant.RESOURCE_PATH_WORKBOOK + _subTitleList[0].Thumb;
                    if (CurrentTitleView != null)
                    {
                        if (CurrentTitleView.OnSnapshot != null)
                        {
                            // The file name combines the first subtitle's Id with a yyMMddHHmmss
                            // timestamp. The path replaces the thumbnail only if the snapshot
                            // reports success.
                            string path = DependencyService.Get<IFileHelper>().GetScreenShotPath($"{_subTitleList[0].Id}_{DateTime.Now.ToString("yyMMddHHmmss")}.png");
                            var snapShotResult = CurrentTitleView.OnSnapshot(path, false, false, null);
                            if (snapShotResult)
                                thumbImagePath = path;
                        }
                    }
                    AudioPlayerManager.StopMediaPlaying(false);
                    if (Settings.SoundSwitch)
                    {
                        DependencyService.Get<ISoundManager>().PlaySound("send_thumb.mp3");
                    }
                    messagingManager.SendImageToSession(new SendImageCallback(), thumbImagePath, ToClassViewModel.SelectedClass.ImId, true);
                    messagingManager.StartTeamSession(ToClassViewModel.SelectedClass.ImId.ToString(), "{\"type\":\"107\",\"data\":\"" + result.Data?.ToString() + "\"}", this);
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Opens the content selector for the current course and unit. Picking a different resource
        /// type or unit stops the timer, clears local state and closes with the selection flagged
        /// FromLandscape. Cancelling, or picking the same workbook unit, leaves the screen as it
        /// is.
        /// </summary>
        public ICommand CourseContentCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var result = await NavigationService.Navigate<CourseContentSelectViewModel, CourseContentSelection, CourseContentSelection?>(new CourseContentSelection(ResourceType.Workbook, CurrentType.CourseID, CurrentType.UnitID, true, true));
            if (result != null)
            {
                CourseContentSelection selection = result.Value;
                if (selection.ResourceType != ResourceType.Workbook || selection.UnitId != CurrentType.UnitID)
                {
                    AudioPlayerManager.StopMediaPlaying(false);
                    selection.FromLandscape = true;
                    CommonConstant.LockLandscape = false;
                    _timer.Stop();
                    _subTitleList.Clear();
                    _notDidList.Clear();
                    _titleAnswer.Clear();
                    await Close(selection);
                }
            }
            tcs.SetResult(true);
        });

        #endregion command

        /// <summary>
        /// Its handlers are empty, so the outcome of sending the image is ignored.
        /// </summary>
        internal class SendImageCallback : IRequestCallback
        {
            public void OnSuccess(object obj)
            {
            }

            public void OnFailed(int code)
            {
            }

            public void OnException(string ex)
            {
            }
        }
    }
}
