/*
 * Drives a teacher's screen for correcting mistakes in homework, one sub-question at a time.
 * Prepare stores the sub-title ids, and Initialize loads their sub-titles and parent titles from
 * the database, creates one TitleResult per sub-title and builds a numbered index list. Any L3-2
 * title whose sub-titles are all present is folded into a single entry. Each change of
 * SelectedIndex first records the leaving view's answer state, then recomputes Submitable and
 * builds the matching template view through LoadSuperTemplate. Finish writes folded answers back
 * to each sub-title, grades every result, posts a summary to the service and closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using static System.String;


namespace Wellavio.Teacher.Core
{
    public class SuperCheckMistakeViewModel : NavigateViewModelBase<CheckHomeworkStruct>
    {
        /// <summary>
        /// Sub-title ids received in Prepare; Initialize shows an error and loads nothing while
        /// this is null.
        /// </summary>
        List<int> _ids;
        /// <summary>
        /// One result per loaded sub-title, in the order the database returned them. Template views
        /// get these same objects as their Result, so answers entered in a view land here.
        /// </summary>
        List<TitleResult> _userAnswers;
        /// <summary>
        /// Keyed by title id and used only for L3-2 titles. It holds every sub-title's text when
        /// the whole title is shown as one entry, and one empty string per sub-title otherwise.
        /// Finish walks these keys to split joined answers back out.
        /// </summary>
        public Dictionary<int, List<string>> _titleAnswer = new Dictionary<int, List<string>>();

        List<HomeworkWorkbookTitle> _titleList;
        /// <summary>
        /// After Initialize, this is sorted by sub-title Order and keeps every loaded sub-title,
        /// including ones folded out of displaySubTitleList.
        /// </summary>
        List<HomeworkWorkbookSubTitle> _subTitleList = new List<HomeworkWorkbookSubTitle>();
        /// <summary>
        /// Zero-based position shared by displaySubTitleList and IndexList. It equals
        /// SelectedIndex.Id minus one.
        /// </summary>
        int _subTitleIndex;
        /// <summary>
        /// The entry selected before the current one, so its answer can be checked when the
        /// selection moves on.
        /// </summary>
        SelectableListItem _old;
        /// <summary>
        /// Raised with the new zero-based index each time a non-null entry is selected.
        /// </summary>
        public event Action<int> IndexChanged;

        private String _titleText = "习题";
        public String TitleText
        {
            get
            {
                return _titleText;
            }
            set
            {
                if (string.Equals(_titleText , value , StringComparison.Ordinal))
                    return;
                _titleText = value;
                RaisePropertyChanged(() => TitleText);
            }
        }

        private bool _isMistake;
        public bool IsMistake
        {
            get
            {
                return _isMistake;
            }
            set
            {
                if (_isMistake == value)
                    return;
                _isMistake = value;
                RaisePropertyChanged(() => IsMistake);
            }
        }

        private Double _visualHeight;
        public Double VisualHeight
        {
            get
            {
                return _visualHeight;
            }
            set
            {
                if (_visualHeight == value)
                    return;
                _visualHeight = value;
                RaisePropertyChanged(() => VisualHeight);
            }
        }

        private List<SelectableListItem> _indexList;
        public List<SelectableListItem> IndexList
        {
            get
            {
                return _indexList;
            }
            private set
            {
                if (Equals(IndexList, value))
                    return;
                _indexList = value;
                // Each command getter builds a new command object, so raising these notifications
                // makes bindings fetch fresh commands.
                RaisePropertyChanged(() => PreviousTitleCommand);
                RaisePropertyChanged(() => NextTitleCommand);
                RaisePropertyChanged(() => PassCommand);
                RaisePropertyChanged(() => IndexList);
            }
        }

        private SelectableListItem _selectedIndex;
        public SelectableListItem SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (Equals(_selectedIndex, value))
                    return;
                _selectedIndex = value;
                RaisePropertyChanged(() => NextTitleCommand);
                RaisePropertyChanged(() => PassCommand);
                RaisePropertyChanged(() => SubmitCommand);
                // Runs before the SelectedIndex notification, so bound views see the new selection
                // only after the new template view is loaded.
                OnSelectedIndexChanged();
                RaisePropertyChanged(() => SelectedIndex);
            }
        }

        private bool _doLaterVisible;
        public bool DoLaterVisible
        {
            get
            {
                return _doLaterVisible;
            }
            set
            {
                if (_doLaterVisible == value)
                    return;
                _doLaterVisible = value;
                RaisePropertyChanged(() => DoLaterVisible);
            }
        }

        private bool _passVisible;
        public bool PassVisible
        {
            get
            {
                return _passVisible;
            }
            set
            {
                if (_passVisible == value)
                    return;
                _passVisible = value;
                RaisePropertyChanged(() => PassVisible);
            }
        }

        private bool _courseContentVisible;
        public bool CourseContentVisible
        {
            get
            {
                return _courseContentVisible;
            }
            set
            {
                if (_courseContentVisible == value)
                    return;
                _courseContentVisible = value;
                RaisePropertyChanged(() => CourseContentVisible);
            }
        }

        /// <summary>
        /// Number of entries shown. It is lower than the sub-title count by (n - 1) for each folded
        /// L3-2 title with n sub-titles.
        /// </summary>
        private Int32 _titleCount;
        public Int32 TitleCount
        {
            get
            {
                return _titleCount;
            }
            private set
            {
                if (_titleCount == value)
                    return;
                _titleCount = value;
                RaisePropertyChanged(() => PreviousTitleCommand);
                RaisePropertyChanged(() => NextTitleCommand);
                RaisePropertyChanged(() => PassCommand);
                RaisePropertyChanged(() => TitleCount);
            }
        }

        private TemplateBase _currentTitleView;
        public TemplateBase CurrentTitleView
        {
            get
            {
                return _currentTitleView;
            }
            private set
            {
                if (Equals(_currentTitleView, value))
                    return;
                _currentTitleView = value;
                // Changes to these notifications follow the same pattern as IndexList: bindings
                // re-read the command getters.
                RaisePropertyChanged(() => PlayCommand);
                RaisePropertyChanged(() => PassCommand);
                RaisePropertyChanged(() => SubmitCommand);
                RaisePropertyChanged(() => CurrentTitleView);
            }
        }

        /// <summary>
        /// The navigable list: sorted sub-titles minus all but the first sub-title of each folded
        /// L3-2 title. IndexList positions map one-to-one onto it.
        /// </summary>
        List<HomeworkWorkbookSubTitle> displaySubTitleList = new List<HomeworkWorkbookSubTitle>();

        public SuperCheckMistakeViewModel(IMvxNavigationService navigationService)
            : base(navigationService)
        {
        }

        /// <summary>
        /// Must run before Initialize, which reads the ids and the OtherBook flag set here.
        /// </summary>
        public override void Prepare(CheckHomeworkStruct parameter)
        {
            _ids = parameter.Ids;
            if (parameter.HomeType == ResourceType.OtherBook)
            {
                IsOtherBook = true;
            }
        }

        private String _titleDescription;
        public String TitleDescription
        {
            get
            {
                return _titleDescription;
            }
            set
            {
                if (string.Equals(_titleDescription , value , StringComparison.Ordinal))
                    return;
                _titleDescription = value;
                RaisePropertyChanged(() => TitleDescription);
            }
        }

        private bool _hasTitleDescription;
        public bool HasTitleDescription
        {
            get
            {
                return _hasTitleDescription;
            }
            set
            {
                if (_hasTitleDescription == value)
                    return;
                _hasTitleDescription = value;
                RaisePropertyChanged(() => HasTitleDescription);
            }
        }

       

        private bool _isOtherBook;
        public bool IsOtherBook
        {
            get
            {
                return _isOtherBook;
            }
            set
            {
                if (_isOtherBook == value)
                    return;
                _isOtherBook = value;
                RaisePropertyChanged(() => IsOtherBook);
            }
        }

        private bool _submitable;
        public bool Submitable
        {
            get
            {
                return _submitable;
            }
            set
            {
                if (_submitable == value)
                    return;
                _submitable = value;
                RaisePropertyChanged(() => Submitable);
            }
        }

        /// <summary>
        /// The whole load runs on a worker thread and blocks on each database task through Result.
        /// Only the first selection is sent back to the main thread.
        /// </summary>
        public override Task Initialize()
        {
            // Without ids, the screen only shows an error toast and stays empty.
            if (_ids == null)
            {
                return Device.InvokeOnMainThreadAsync(() =>
                {
                    ToastManager.ShowError("初始化错误");
                });
            }
            return Task.Run(async () =>
            {
                DoLaterVisible = true;
                PassVisible = true;
                TitleText = "订正错题";
                DoLaterVisible = false;
                PassVisible = false;
                // Leaves both the do-later and pass buttons hidden and switches the screen into
                // mistake mode.
                IsMistake = true;

                _subTitleList = (DbHelper.DB as TeacherDbHelper).GetSubTitleListFromSubTitleIds(_ids).Result;
                // Titles are fetched once per distinct TitleId among the loaded sub-titles.
                _titleList = (DbHelper.DB as TeacherDbHelper).GetTitleListFromIds((from x in _subTitleList select x.TitleId).Distinct().ToList()).Result;

                // Results are created before sorting, so they keep database order rather than the
                // Order used for display.
                _userAnswers = (from x in _subTitleList
                                select new TitleResult
                                {
                                    TitleId = x.TitleId,
                                    SubTitleId = x.Id
                                }).ToList();

                _subTitleList = (from x in _subTitleList
                                 orderby x.Order
                                 select x).ToList();
                TitleCount = _subTitleList.Count;

                displaySubTitleList = _subTitleList.ToList();
                
                //去重
                if (_titleList.FirstOrDefault(x => x.Template == "L3-2")!=null)
                {
                    
                    // An L3-2 title is folded only when the number of its sub-titles in the
                    // database matches the number loaded here. For example, with 5 sub-titles
                    // loaded, 3 of them from one complete L3-2 title, TitleCount becomes 5 - 3 + 1
                    // = 3.
                    foreach (var item in (from x in _titleList where x.Template == "L3-2" select x).ToList())
                    {
                        List<HomeworkWorkbookSubTitle> list = new List<HomeworkWorkbookSubTitle>();
                        list = DbHelper.DB.GetSubTitleListFromTitleId(item.Id).Result;
                        List<HomeworkWorkbookSubTitle> beCheckedList = (from x in _subTitleList where x.TitleId == item.Id select x).ToList<HomeworkWorkbookSubTitle>();
                        if (beCheckedList.Count() == list.Count())
                        {
                            TitleCount = TitleCount - list.Count() + 1;
                            // Stops before index 0, so the first sub-title of the title stays as
                            // the single entry standing for the whole title.
                            for (int i = beCheckedList.Count() - 1; i > 0; i--)
                            {
                                displaySubTitleList.Remove(beCheckedList[i]);
                            }
                        }
                    }
                }

                // The method carries on after closing. With a count of zero the index list below
                // is empty and nothing is selected.
                if (TitleCount == 0)
                {
                   
                    await DisplayAlert("当前资源未下载","请到班级管理页中下载资源后再来查看错题吧！","OK");
                    await Close();
                }
                

                var list1 = new List<SelectableListItem>();
                // Entry ids are 1-based ("1", "2", …), and OnSelectedIndexChanged turns them back
                // into zero-based positions.
                for (int i = 1; i <= TitleCount; ++i)
                {
                    list1.Add(new SelectableListItem()
                    {
                        Id = i,
                        Content = i.ToString()
                    });
                }
                IndexList = list1;
                if (IndexList != null && IndexList.Count > 0)
                {
                    // _subTitleIndex is still 0 here, so the first entry is selected on the main
                    // thread and that triggers the first template load.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        SelectedIndex = IndexList[_subTitleIndex];
                    });
                }
            });
        }

        void ResetMembers()
        {
            _titleAnswer.Clear();
            _subTitleIndex = 0;
            _old = null;

            foreach (var item in _userAnswers)
            {
                item.Answer = string.Empty;
                item.IsCorrect = false;
                item.Status = ResultStatus.None;
                item.Score = 0;
                item.UsedTime = 0;
            }
            foreach (var item in IndexList)
            {
                item.Checked = false;
                item.Uncertain = false;
                item.IsSelected = false;
            }
            
            SelectedIndex = null;
            if (_subTitleIndex < IndexList.Count)
            {
                SelectedIndex = IndexList[_subTitleIndex];
            }
        }

        /// <summary>
        /// At this point SelectedIndex holds the new entry, while CurrentTitleView and
        /// _subTitleIndex still describe the one being left.
        /// </summary>
        void OnSelectedIndexChanged()
        {
            if (_old != null)
            {
                AudioPlayerManager.StopMediaPlaying(false);
                _old.IsSelected = false;
                // check answer
                GetCurrentAnswer();
                // The leaving entry gets a check mark only if GetCurrentAnswer judged its answer
                // to be given.
                _old.Checked = CurrentTitleView.Result.Status == ResultStatus.Done;
            }

            _old = SelectedIndex;

            // OtherBook submission is allowed when at most one result is still None. With more, it
            // is allowed only if all pending results belong to one title whose template is L3-2.
            if (IsOtherBook)
            {
                var noneTitlesRets = _userAnswers.Where(x => x.Status == ResultStatus.None);
                if (noneTitlesRets != null && noneTitlesRets.ToList().Count > 1)
                {
                    var firstTitlesRets = noneTitlesRets.ToList()[0];
                    var hasOtherTitle = false;
                    foreach (var titleResult in noneTitlesRets)
                    {
                        if (firstTitlesRets.TitleId != titleResult.TitleId)
                        {
                            hasOtherTitle = true;
                            break;
                        }
                    }
                    if (hasOtherTitle)
                    {
                        Submitable = false;
                    }
                    else
                    {
                        if (firstTitlesRets.Template == "L3-2")
                        {
                            Submitable = true;
                        }
                        else
                        {
                            // 暂时只允许听录音题一种方式提交
                            Submitable = false;
                        }
                    }
                }
                else
                {
                    Submitable = true;
                }
            }
            else
            {
                // Otherwise submission is allowed once at most one result is still pending or
                // passed. For example, 4 results with 3 Done and 1 None give a count of 1, so
                // Submitable is true.
                Submitable = _userAnswers.Count(x => x.Status == ResultStatus.Pass || x.Status == ResultStatus.None) <= 1;
            }

            if (SelectedIndex != null)
            {
                // A null selection, which IndexCommand can set, stops here: the old answer is
                // saved but no new view is loaded.
                _subTitleIndex = SelectedIndex.Id - 1;
                IndexChanged?.Invoke(_subTitleIndex);
                // Resets the newly selected entry to None and clears its Uncertain mark. This runs
                // before LoadSuperTemplate, so the SL3_2 test inside checks the view that was
                // shown before.
                SetCurrentStatus(ResultStatus.None);
                SelectedIndex.IsSelected = true;
                LoadSuperTemplate();
            }
        }

        /// <summary>
        /// Maps the title's Template code onto a view class named "Wellavio.Shared.S" plus a
        /// suffix, then fills that view with the current sub-title, its shared result and its
        /// resource folder.
        /// </summary>
        void LoadSuperTemplate()
        {
            var curSubTitle = displaySubTitleList[_subTitleIndex];

            var curTitle = _titleList.First(x => x.Id == curSubTitle.TitleId);
            var templateStr = curTitle.Template;
            //72和74、73是同一个界面不同排列
            if (curTitle.Template.Contains("L7"))
            {
                // "L7-3-1", "L7-3" and any code containing "L7-2" share the L7_1 view. Other L7-3
                // variants except L7-3-3 use L7_4.
                if (curTitle.Template.Contains("L7-2") || curTitle.Template == "L7-3" || curTitle.Template.Contains("L7-3-1"))
                {
                    templateStr = "L7_1";
                }
                else if (curTitle.Template.Contains("L7-3") && curTitle.Template != "L7-3-3")
                {
                    templateStr = "L7_4";
                }
            }
            // Runs independently of the L7 branch. These L1 codes are redirected to shared views
            // before the generic trimming below.
            if (curTitle.Template.Contains("L1-4-3") || curTitle.Template.Contains("L1-4-4") || curTitle.Template.Contains("L1-4-6"))
            {
                //C组题使用一个界面
                templateStr = "L1_2";
            }
            else if (curTitle.Template.Contains("L1-4-1") || curTitle.Template.Contains("L1-4-2"))
            {
                templateStr = "L1_3";
            }
            else if (curTitle.Template.Contains("L1-1-5"))
            {
                templateStr = "L1-4";
            }
            templateStr = templateStr.Replace("-", "_");
            // Keeps only the first two parts. For example, "L2-3-1" becomes "L2_3_1", then "L2_3".
            // "L10-2-1" becomes "L10_2" and then "L10" in the L10 branch.
            templateStr = templateStr.Substring(0, templateStr.IndexOf('_') + 2);
            // Several families collapse onto one view each, for example any L4_x onto L4_1.
            if (templateStr.Contains("L3_3") || templateStr.Contains("L3_4"))
                templateStr = "L3_1";
            else if (templateStr.Contains("L4"))
                templateStr = "L4_1";
            else if (templateStr.Contains("L6"))
                templateStr = "L6_1";
            else if (templateStr.Contains("L8_3") || templateStr.Contains("L8_1"))
                templateStr = "L8_2";
            else if (templateStr.Contains("L9"))
                templateStr = "L9_1";
            else if (templateStr.Contains("L10"))
                templateStr = templateStr.Substring(0, templateStr.LastIndexOf('_'));
            // Audio and image names in the sub-title are relative, so the unit's folder gets a
            // trailing slash.
            string resourcePath;
            if (IsOtherBook)
            {
                resourcePath = DependencyService.Get<IFileHelper>().GetOtherBookResourcePath(curTitle.UnitId.ToString()) + "/";
            }
            else
            {

                resourcePath = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(curTitle.UnitId.ToString()) + "/";
            }
            // The class is looked up by its name at runtime, so every suffix produced above needs
            // a matching type.
            var titleView = Activator.CreateInstance(Type.GetType("Wellavio.Shared.S" + templateStr)) as TemplateBase;
            // The view receives the shared result object, so its answers and status write straight
            // into _userAnswers.
            titleView.Result = _userAnswers.First(x => x.SubTitleId == curSubTitle.Id);
            titleView.ResourcePath = resourcePath;
            titleView.Title = curTitle.Title;
            titleView.SubTitle = curSubTitle;
            titleView.Template = curTitle.Template;
            titleView.Description = curTitle.Description;
            titleView.Image = curTitle.Image;

            // An L3-2 view works in one of two modes. When every sub-title of the title is loaded,
            // it shows all of them at once. Otherwise it shows one sub-title and is told that
            // sub-title's position.
            if (titleView is SL3_2)
            {
                var view = titleView as SL3_2;
                List<HomeworkWorkbookSubTitle> list1 = DbHelper.DB.GetSubTitleListFromTitleId(curTitle.Id).Result;
                var subTitleResults = _subTitleList.Where(x => x.TitleId == curTitle.Id);
                var currentTitleResult = _userAnswers.Where(x => x.TitleId == curTitle.Id).ToList<TitleResult>();
                // Same count comparison as the folding in Initialize, so this branch matches
                // folded entries.
                if (subTitleResults.Count() == list1.Count)
                {
                    if (!_titleAnswer.ContainsKey(curTitle.Id))
                    {
                        _titleAnswer[curTitle.Id] = new List<string>();
                        foreach (var item in list1)
                        {
                            _titleAnswer[curTitle.Id].Add(item.Title);


                        }
                        // Builds the combined answer only once. An answer that already contains
                        // "||" was joined before and is kept as it is.
                        if (!titleView.Result.Answer.Contains("||"))
                        {
                            string answerStr = "";
                            for (int j = 0; j < list1.Count; j++)
                            {
                                // Joins the per-sub-title answers in _userAnswers order, for
                                // example "a", "b", "c" become "a||b||c||", which is trimmed to
                                // "a||b||c". Finish splits this back apart.
                                answerStr = answerStr + currentTitleResult[j].Answer + "||";
                            }
                            titleView.Result.Answer = answerStr.TrimEnd('|');
                        }
                    }
                    view.AllAnswer = _titleAnswer[curTitle.Id];
                }
                else
                {
                    // The partial mode gets one empty slot per sub-title of the title as
                    // PreviousAnswer, created only if no entry exists yet.
                    if (!_titleAnswer.ContainsKey(curTitle.Id))
                    {
                        _titleAnswer[curTitle.Id] = new List<string>();
                        foreach (var item in list1.Where(x => x.TitleId == curTitle.Id).ToList())
                        {
                            _titleAnswer[curTitle.Id].Add("");
                        }
                    }
                    // The position is taken in the database order of the title's sub-titles, not
                    // in display order.
                    view.CurrentIndex = list1.ToList().FindIndex(x => x.Id == curSubTitle.Id);
                    view.PreviousAnswer = _titleAnswer[curTitle.Id];
                }
            }

            CurrentTitleView = titleView;
            // Several clips separated by "||" are each passed to the player with the resource
            // folder in front, in listed order.
            if (!string.IsNullOrEmpty(curSubTitle.Audio))
            {
                string[] audio = curSubTitle.Audio.Split(new string[] { "||" }, StringSplitOptions.None);
                if (audio != null && audio.Count() > 0)
                    audio.ForEach(x =>
                    {
                        AudioPlayerManager.PlayLocalAudio(CurrentTitleView.ResourcePath + x, false, false, false, false);
                    });
            }
            // The unit's alias becomes the header text. The header is shown only when the alias is
            // non-empty.
            TitleDescription = HomeworkCourse.UnitList.First(x => x.Id == curTitle.UnitId).Alias;
            HasTitleDescription = !string.IsNullOrEmpty(TitleDescription);
        }

        /// <summary>
        /// Asks the current view to write its answer into Result and marks the result Done if an
        /// answer was given. Results marked DoLater or Pass are left untouched.
        /// </summary>
        void GetCurrentAnswer()
        {
            if (CurrentTitleView.Result.Status != ResultStatus.DoLater && CurrentTitleView.Result.Status != ResultStatus.Pass)
            {
                CurrentTitleView.GetResult(false);
                string answer = CurrentTitleView.Result.Answer;
                bool shouldSet = false;
                // L9 answers are pairs joined by "|". A pair counts as answered when its second
                // part is not "-1". For example, "x|-1" alone counts as unanswered, but adding
                // "y|2" makes it answered.
                if (CurrentTitleView.Template.StartsWith("L9"))
                {
                    foreach (var item in answer.Split(WorkbookAnswerJudgement.ANSWER_SPLITTER2, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] arr = item.Split('|');
                        if (arr.Length == 2 && arr[1] != "-1")
                        {
                            shouldSet = true;
                            break;
                        }
                    }
                }
                else
                {
                    // 规划正误判断
                    if (CurrentTitleView.Template.StartsWith("L7") && answer != null)
                    {
                        // For L7, "-1" placeholders are removed first, so an answer made only of
                        // placeholders and separators counts as empty.
                        answer = answer.Replace("-1", "");
                    }

                    // Answers such as "||" or " | " count as empty once '|' and spaces are trimmed
                    // off.
                    shouldSet = !(string.IsNullOrEmpty(answer) || string.IsNullOrEmpty(answer.Trim('|', ' ')));
                }

                // A result that already had any status other than None (DoLater and Pass were
                // excluded above) becomes Done even when its answer is empty.
                if (CurrentTitleView.Result.Status != ResultStatus.None || shouldSet)
                {
                    CurrentTitleView.Result.Status = ResultStatus.Done;
                }
            }
        }

        /// <summary>
        /// Sets the status of the entry at _subTitleIndex. For an L3-2 view it sets the status on
        /// every result of that title, and Pass also clears their answers.
        /// </summary>
        void SetCurrentStatus(ResultStatus status)
        {
            var curSubTitle = displaySubTitleList[_subTitleIndex];
            if (CurrentTitleView is SL3_2)
            {
                var results = _userAnswers.Where(x => x.TitleId == curSubTitle.TitleId);
                if (results != null && results.Count() > 0)
                {
                    results.ForEach(x => x.Status = status);
                    if (status == ResultStatus.Pass)
                    {
                        results.ForEach(x =>
                        {
                            x.Answer = "";
                            x.IsCorrect = false;
                        });
                    }
                }
            }
            else
            {
                var result = _userAnswers.FirstOrDefault(x => x.SubTitleId == curSubTitle.Id);
                if (result != null)
                {
                    result.Status = status;
                    // A passed single result loses its answer and its _titleAnswer entry, so the
                    // next load of that title builds the entry again.
                    if (status == ResultStatus.Pass)
                    {
                        result.Answer = "";
                        result.IsCorrect = false;
                        if (_titleAnswer.ContainsKey(result.TitleId))
                        {
                            _titleAnswer.Remove(result.TitleId);
                        }
                    }
                }
            }


            // Passed entries are flagged Uncertain in the index list. Any other status clears the
            // flag.
            IndexList[_subTitleIndex].Uncertain = (status == ResultStatus.Pass);
        }

        /// <summary>
        /// With nothing selected it starts at entry 0. Otherwise it moves one entry forward.
        /// </summary>
        void NextTitle()
        {
            if (SelectedIndex == null)
            {
                _subTitleIndex = 0;
            }
            else
            {
                FindNextUncompleteIndex();
            }

            SelectedIndex = IndexList[_subTitleIndex];
        }

        /// <summary>
        /// Moves one position forward or back, wrapping around at either end, without looking at
        /// completion. With TitleCount 3, index 2 goes forward to 0 and index 0 goes back to 2.
        /// </summary>
        void FindNextUncompleteIndex(bool forward = true)
        {
            var tmp = _subTitleIndex;
            if (forward)
            {
                if (tmp >= TitleCount - 1)
                    tmp = 0;
                else
                    ++tmp;
            }
            else
            {
                if (tmp == 0)
                    tmp = TitleCount - 1;
                else
                    --tmp;
            }
            // With TitleCount 0, stepping back from 0 yields -1, and the index is left unchanged.
            if (tmp >= 0)
                _subTitleIndex = tmp;
        }


        public void OnCommentComplete(string id, string comment)
        {
        }

        /// <summary>
        /// Like the other FreshAwaitCommand bodies, this one completes tcs with true after its work
        /// to signal that the command has finished.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    AudioPlayerManager.StopMediaPlaying(false);
                    await Close();
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand RecordCommand
        {
            get
            {
                return new Command(() =>
                {
                    AudioPlayerManager.StopMediaPlaying(false);
                });
            }
        }

        /// <summary>
        /// Replays the current sub-title's audio clips with the same splitting and paths as
        /// LoadSuperTemplate.
        /// </summary>
        public ICommand PlayCommand
        {
            get
            {
                return new Command(() =>
                {
                    var curSubTitle = displaySubTitleList[_subTitleIndex];
                    if (!string.IsNullOrEmpty(curSubTitle.Audio))
                    {
                        string[] audio = curSubTitle.Audio.Split(new string[] { "||" }, StringSplitOptions.None);
                        if (audio != null && audio.Count() > 0)
                            audio.ForEach(x =>
                            {
                                AudioPlayerManager.PlayLocalAudio(CurrentTitleView.ResourcePath + x,false,false,false,false);
                            });
                    }
                });
            }
        }

        /// <summary>
        /// With a single entry, the step lands on the same index, so the SelectedIndex setter
        /// returns without reloading.
        /// </summary>
        public ICommand PreviousTitleCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    FindNextUncompleteIndex(false);
                    SelectedIndex = IndexList[_subTitleIndex];
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand NextTitleCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    NextTitle();
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand PassCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Marks the entry Pass before moving on. When the selection changes,
                    // GetCurrentAnswer skips the passed result, so the entry stays unchecked.
                    SetCurrentStatus(ResultStatus.Pass);
                    NextTitleCommand.Execute(null);
                });
            }
        }

        public ICommand SubmitCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    if (SelectedIndex != null)
                    {
                        // A DoLater result is reset to None so that GetCurrentAnswer evaluates the
                        // answer before submitting.
                        if (CurrentTitleView.Result.Status == ResultStatus.DoLater)
                        {
                            CurrentTitleView.Result.Status = ResultStatus.None;
                        }

                        GetCurrentAnswer();
                        SelectedIndex.Checked = CurrentTitleView.Result.Status == ResultStatus.Done;
                    }

                    // Finish is async void, so tcs completes as soon as Finish reaches its first
                    // await, before the user has answered the confirmation.
                    Finish();
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand IndexCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    // "as" gives null for any other argument type, which clears the selection
                    // after the current answer is saved. The catch swallows exceptions thrown by
                    // the selection change.
                    try
                    {
                        SelectedIndex = obj as SelectableListItem;
                    }
                    catch { }
                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// Runs only after the user confirms. It spreads joined L3-2 answers back onto each
        /// sub-title, grades every result, posts the counts to the "teacher_submit_pre_unit"
        /// endpoint, shows the tally and closes the screen.
        /// </summary>
        async void Finish()
        {
            AudioPlayerManager.StopMediaPlaying(false);
            global::System.Boolean cancel = !await DisplayAlert("提示", "所有题目都已完成，确定提交吗？", "提交", "检查一下");
            if (cancel)
            {
                return;
            }

            // A folded title stores its joined answer on the result of its first displayed
            // sub-title. Splitting "a||b||c" gives the title's results, in _userAnswers order,
            // "a", "b" and "c", and each gets the first result's status.
            foreach (var title in _titleAnswer)
            {
                var firstSubTitle = displaySubTitleList.First(x => x.TitleId == title.Key);
                var answer = _userAnswers.FirstOrDefault(x => x.SubTitleId == firstSubTitle.Id);
                var tmpResults = _userAnswers.FindAll(x => x.TitleId == title.Key);
                var answerstr = answer.Answer;
                if (!string.IsNullOrEmpty(answerstr) && answerstr.Contains("||"))
                {
                    var answerList = answerstr.Split(new string[] { "||" }, StringSplitOptions.None).ToList<string>();
                    int index = 0;
                    foreach (var tmpResult in tmpResults)
                    {
                        tmpResult.Answer = answerList[index];
                        tmpResult.Status = answer.Status;
                        index++;
                    }
                }
            }

            // Every result is graded against its own sub-title with its parent title's template,
            // including results that are not Done.
            foreach (var item in _userAnswers)
            {
                var curTitle = _titleList.First(x => x.Id == item.TitleId);
                var curSubTitle = _subTitleList.First(x => x.Id == item.SubTitleId);
                item.IsCorrect = WorkbookAnswerJudgement.JudgeAnswer(curSubTitle, item, curTitle.Template);
            }

            // Every result that is not Done, whether None, Pass or DoLater, is reported as not
            // known.
            var unCompleteCount = _userAnswers.Count(x => x.Status != ResultStatus.Done);
            var completeCount = _userAnswers.Count(x => x.Status == ResultStatus.Done);

            // Joins each result to its one title by id, so this counts the results that are both
            // Done and incorrect.
            var wrongCount = (from n in (from a in _userAnswers
                                         from b in _titleList
                                         where !a.IsCorrect && a.TitleId == b.Id
                                         select new { a, b })
                              where n.a.Status == ResultStatus.Done
                              select n.b).ToList().Count;
            // Both branches give completeCount minus wrongCount. For example, 10 results with 7
            // Done, 2 of them wrong, report 5 correct, 2 wrong and 3 not known.
            var doneCount = (wrongCount == 0) ? completeCount : (completeCount - wrongCount);
            var sep = string.Format("正确{0}题，错误{1}题，{2}题不会",
                    doneCount, wrongCount, unCompleteCount);

            // Course and unit are taken from the first loaded title, and doneCount carries the
            // Done count including wrong answers.
            var obj = new
            {
                total = _userAnswers.Count,
                doneCount = completeCount,
                courseId = _titleList[0].CourseId,
                unit_id = _titleList[0].UnitId
            };

            var jsonstr = JsonConvert.SerializeObject(obj);
            // The payload is JSON, UTF-8 encoded, sent as Base64 in the "data" field. The request
            // is awaited and its result is not read.
            var data = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(jsonstr));
            var result = await RestService.SendRequest(new Dictionary<string, string> { { "data", data } }, "homework", "teacher_submit_pre_unit", false, null);
            await DisplayAlert("提示", sep, "确认");
            await Close();
        }
    }
}
