/*
 * Shows one mistaken workbook sub-question to a teacher, together with the students listed for it.
 * Prepare records the sub-question id and the students. Initialize reads the sub-question and its
 * parent title from TeacherDbHelper and builds an empty TitleResult for each sub-question.
 * LoadTemplate then maps the title's Template code to a class name, creates that view through
 * reflection, fills it and starts its audio. The audio field is split on "||" into a queue, and
 * the PlaybackEnded handler plays the clips one after another.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using MvvmCross.Commands;

using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;

using Xamarin.Forms;
using System.Collections.Generic;
using Wellavio.Shared.Interface;

namespace Wellavio.Teacher.Core
{
    public class SuperMistakeDetailViewModel : NavigateViewModelBase<SuperWorkbookMistake>
    {
        /// <summary>
        /// Copied from the navigation parameter in Prepare; it is never null after Prepare.
        /// </summary>
        List<StudentInfo> _StudentInfo;

        public List<StudentInfo> StudentInfo
        {
            get { return _StudentInfo; }
            set
            {
                if (!object.Equals(this.StudentInfo, value))
                {
                    _StudentInfo = value;
                    RaisePropertyChanged(() => StudentInfo);
                }
            }
        }

        TemplateBase _CurrentTitleView;
        public TemplateBase CurrentTitleView
        {
            get
            {
                return _CurrentTitleView;
            }

            // Also raises a change for PlayCommand, so bindings fetch a new command whenever the
            // view changes.
            private set
            {
                if (object.Equals(this._CurrentTitleView, value))
                    return;

                _CurrentTitleView = value;

                RaisePropertyChanged(() => this.PlayCommand);
                RaisePropertyChanged(() => this.CurrentTitleView);
            }
        }

        string _TitleDescription;

        public string TitleDescription
        {
            get
            {
                return _TitleDescription;
            }

            set
            {
                if (String.Equals(_TitleDescription, value, StringComparison.Ordinal))
                    return;

                _TitleDescription = value;
                RaisePropertyChanged(() => TitleDescription);
            }
        }

        bool _HasTitleDescription;

        public bool HasTitleDescription
        {
            get
            {
                return _HasTitleDescription;
            }

            set
            {
                if (_HasTitleDescription == value)
                    return;

                _HasTitleDescription = value;
                RaisePropertyChanged(() => HasTitleDescription);
            }
        }

        /// <summary>
        /// _ids gets one id per Prepare call. _playList holds the audio paths still to play.
        /// _titleAnswer maps a title id to per-sub-question strings for SL3_2 views. _userAnswers
        /// holds the blank results given to each view.
        /// </summary>
        List<int> _ids = new List<int>();
        Queue<string> _playList = new Queue<string>();
        public Dictionary<int, List<string>> _titleAnswer = new Dictionary<int, List<string>>();
        List<HomeworkWorkbookSubTitle> _subTitleList = new List<HomeworkWorkbookSubTitle>();
        List<TitleResult> _userAnswers = null;
        List<HomeworkWorkbookTitle> _titleList = null;

        public SuperMistakeDetailViewModel(IMvxNavigationService service) : base(service)
        {
            // The subscription is removed by ClosedCommand or when the view is destroyed.
            AudioPlayerManager.Current.PlaybackEnded += Current_PlaybackEnded;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
                AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Depends on Prepare having filled _ids. After sorting by Order, element 0 is the
        /// sub-question shown. LoadTemplate is not awaited, so Initialize returns before the view
        /// exists.
        /// </summary>
        public override async Task Initialize()
        {
            _subTitleList = await (DbHelper.DB as TeacherDbHelper).GetSubTitleListFromSubTitleIds(_ids);
            var titles = await (DbHelper.DB as TeacherDbHelper).GetTitleListFromIds(_subTitleList.Select(x => x.TitleId).Distinct().ToList());
            _titleList = titles;
            _userAnswers = _subTitleList.Select(x => new TitleResult() { TitleId = x.TitleId, SubTitleId = x.Id }).ToList();

            _subTitleList = _subTitleList.OrderBy(x => x.Order).ToList();

            LoadTemplate();
        }

        private async void LoadTemplate()
        {
            await Task.Run(() => LoadTemplateTask());
        }

        /// <summary>
        /// Runs on a worker thread. It throws if _subTitleList is empty or if no title matches the
        /// sub-question's TitleId.
        /// </summary>
        private void LoadTemplateTask()
        {
            var curSubTitle = _subTitleList[0];
            var curTitle = _titleList.First(x => x.Id == curSubTitle.TitleId);

            var curTmpl = curTitle.Template;
            // Some codes are remapped before truncation. "L7-2-x", exactly "L7-3", and "L7-3-1"
            // become "L7_1". Other "L7-3…" codes except "L7-3-3" become "L7_4". The L1 checks
            // below run afterwards and overwrite curTmpl only when one of them matches.
            if (curTitle.Template.Contains("L7"))
            {
                if (curTitle.Template.Contains("L7-2") || curTitle.Template == "L7-3" || curTitle.Template.Contains("L7-3-1"))
                {
                    curTmpl = "L7_1";
                }
                else if (curTitle.Template.Contains("L7-3") && curTitle.Template != "L7-3-3")
                {
                    curTmpl = "L7_4";
                }
            }



            if (curTitle.Template.Contains("L1-4-3") || curTitle.Template.Contains("L1-4-4") || curTitle.Template.Contains("L1-4-6"))
            {
                curTmpl = "L1_2";
            }
            else if (curTitle.Template.Contains("L1-4-1") || curTitle.Template.Contains("L1-4-2"))
            {
                curTmpl = "L1_3";
            }
            else if (curTitle.Template.Contains("L1-1-5"))
            {
                curTmpl = "L1-4";
            }

            curTmpl = curTmpl.Replace("-", "_");
            // Keeps the text up to one character past the first underscore. "L5-2-3" becomes
            // "L5_2_3", IndexOf('_') is 2, and the result is "L5_2". With no underscore at all,
            // IndexOf returns -1 and only "L" remains.
            curTmpl = curTmpl.Substring(0, curTmpl.IndexOf('_') + 2);

            // Whole families are collapsed onto a single view. For the L10 family, "L10-1-2" first
            // truncates to "L10_1", and the cut at the last underscore then leaves "L10".
            if (curTmpl.Contains("L3_3") || curTmpl.Contains("L3_4"))
            {
                curTmpl = "L3_1";
            }
            else if (curTmpl.Contains("L4"))
            {
                curTmpl = "L4_1";
            }
            else if (curTmpl.Contains("L6"))
            {
                curTmpl = "L6_1";
            }
            else if (curTmpl.Contains("L8_3") || curTmpl.Contains("L8_1"))
            {
                curTmpl = "L8_2";
            }
            else if (curTmpl.Contains("L9"))
            {
                curTmpl = "L9_1";
            }
            else if (curTmpl.Contains("L10"))
            {
                curTmpl = curTmpl.Substring(0, curTmpl.LastIndexOf('_'));
            }

            curTmpl = curTmpl.Replace("-", "_");

            // The unit's resource folder, with a trailing slash, is the prefix for the audio file
            // names.
            string resPath = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(curTitle.UnitId.ToString()) + "/";

            // The view class is found by name; Type.GetType returns null when no
            // "Wellavio.Shared.S" type matches, and CreateInstance then throws.
            TemplateBase titleView = Activator.CreateInstance(Type.GetType("Wellavio.Shared.S" + curTmpl)) as TemplateBase;

            // Initialize built one blank result per sub-question, so this lookup finds the current
            // one.
            titleView.Result = _userAnswers.First(x => x.SubTitleId == curSubTitle.Id);
            titleView.ResourcePath = resPath;
            titleView.Title = curTitle.Title;
            titleView.SubTitle = curSubTitle;
            titleView.Template = curTitle.Template;
            titleView.Description = curTitle.Description;
            titleView.Image = curTitle.Image;

            // An SL3_2 view works on the whole title. When every sub-question of the title in the
            // database is loaded here, the view gets all sub-question titles, and the
            // per-sub-question answers are joined. Answers "a", "b" and "c" become "a||b||c||",
            // which trims to "a||b||c". Otherwise it gets one empty string per sub-question, plus
            // the current sub-question's position in database order.
            if (titleView is SL3_2)
            {
                var titleView32 = titleView as SL3_2;
                List<HomeworkWorkbookSubTitle> subTitleList = new List<HomeworkWorkbookSubTitle>();
                // .Result blocks the worker thread this method runs on until the query finishes.
                subTitleList = DbHelper.DB.GetSubTitleListFromTitleId(curTitle.Id).Result;
                var tmpSubtitleList = _subTitleList.Where(x => x.TitleId == curTitle.Id);
                var userAnswer = _userAnswers.Where(x => x.TitleId == curTitle.Id).ToList();

                if (tmpSubtitleList.Count() == subTitleList.Count)
                {
                    if (!_titleAnswer.ContainsKey(curTitle.Id))
                    {
                        _titleAnswer[curTitle.Id] = new List<string>();
                        foreach (var item in subTitleList)
                        {
                            _titleAnswer[curTitle.Id].Add(item.Title);
                        }

                        if (!titleView.Result.Answer.Contains("||"))
                        {
                            string aaaaaa = "";
                            for (int i = 0; i < subTitleList.Count; i++)
                            {
                                aaaaaa += userAnswer[i].Answer + "||";
                            }

                            titleView.Result.Answer = aaaaaa.TrimEnd(new[] { '|' });
                        }
                    }

                    titleView32.AllAnswer = _titleAnswer[curTitle.Id];
                }
                else
                {
                    if (!_titleAnswer.ContainsKey(curTitle.Id))
                    {
                        _titleAnswer[curTitle.Id] = new List<string>();
                        var list = subTitleList.Where(x => x.TitleId == curTitle.Id).ToList();
                        foreach (var item in list)
                        {
                            _titleAnswer[curTitle.Id].Add("");
                        }
                    }

                    titleView32.CurrentIndex = subTitleList.ToList().FindIndex(x => x.Id == curSubTitle.Id);
                    titleView32.PreviousAnswer = _titleAnswer[curTitle.Id];
                }
            }

            // PlayAudio reads CurrentTitleView, so the view must be assigned first.
            CurrentTitleView = titleView;
            PlayAudio();



            // The concatenation always contains the space, so it is never empty and
            // HasTitleDescription ends up true. First throws if the unit is not in
            // HomeworkCourse.UnitList.
            TitleDescription = HomeworkCourse.UnitList.First(x => x.Id == curTitle.UnitId).Alias + " " + curTitle.Description;

            HasTitleDescription = !String.IsNullOrEmpty(TitleDescription);
        }

        /// <summary>
        /// Runs before Initialize; the parameter's StudentInfo may be null, which leaves an empty
        /// list.
        /// </summary>
        public override void Prepare(SuperWorkbookMistake parameter)
        {
            _ids.Add(parameter.SubTitleId);
            StudentInfo = new List<StudentInfo>();
            if (parameter.StudentInfo != null)
            {
                StudentInfo.AddRange(parameter.StudentInfo);
            }
        }

        private static readonly string[] MultiAudioSplitter = new[] { "||" };

        /// <summary>
        /// Rebuilds the queue on each call, plays the first clip immediately and leaves the rest to
        /// Current_PlaybackEnded. "a.mp3||b.mp3" plays ResourcePath+"a.mp3" now and queues "b.mp3".
        /// Any exception, such as a null CurrentTitleView, is swallowed.
        /// </summary>
        void PlayAudio()
        {
            try
            {
                if (!String.IsNullOrEmpty(CurrentTitleView.SubTitle.Audio))
                {
                    var parts = CurrentTitleView.SubTitle.Audio.Split(MultiAudioSplitter, StringSplitOptions.RemoveEmptyEntries);
                    _playList.Clear();

                    foreach (var path in parts)
                        _playList.Enqueue(CurrentTitleView.ResourcePath + path);

                    var path2 = _playList.Dequeue();
                    AudioPlayerManager.PlayLocalAudio(path2, false, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Each finished clip starts the next queued one on the main thread, until the queue is
        /// empty.
        /// </summary>
        private void Current_PlaybackEnded(object sender, EventArgs e)
        {
            if (_playList.Count > 0)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    AudioPlayerManager.PlayLocalAudio(_playList.Dequeue(), false, false);
                });
            }
        }

        /// <summary>
        /// The handler is detached and playback stopped before the close, so queued clips do not go
        /// on playing.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a,b) =>
        {
            AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;
            AudioPlayerManager.StopMediaPlaying(false);
            await Close(); b.SetResult(true);
        });

        /// <summary>
        /// Replays the sequence from its first clip, because PlayAudio clears and refills the
        /// queue.
        /// </summary>
        public ICommand PlayCommand => new Command(() => { PlayAudio(); });
    }
}
