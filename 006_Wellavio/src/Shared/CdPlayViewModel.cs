/*
 * Plays a course unit's audio with timed subtitles and lets the user step through the course's
 * units that have CD material. Initialize builds IndexList and sets SelectedIndex, which runs
 * OnSelectedIndexChanged. That stops the current audio, and LoadUnitSubtitles and InitCurrentData
 * then parse the unit's config and load its audio. PlayAudio starts a 500 ms timer whose OnTimer
 * polls the shared AudioPlayerManager.Current to update the position text, progress and subtitle.
 * The constructor subscribes to player events (end, play/pause, next/previous), and they stay
 * attached until ClosedCommand removes them. _old always points at the selected item and anchors
 * the next and previous commands.
 */
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Shared {
    /// <summary>
    /// Receives a CourseContentSelection when navigated to, and closes with a nullable
    /// CourseContentSelection as its result.
    /// </summary>
    public class CdPlayViewModel : NavigateViewModelBase<CourseContentSelection, CourseContentSelection?> {
        private bool isLoading = true;
        public bool IsLoading {
            get => this.isLoading;
            set {
                if (this.isLoading == value) {
                    return;
                }
                this.isLoading = value;
                this.RaisePropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Raised with the zero-based position of the newly selected item in IndexList, after
        /// IsSelected is updated and before the unit's subtitles load.
        /// </summary>
        public event Action<int> IndexChanged;

        private List<SelectableListItem> indexList = new List<SelectableListItem>();
        private SelectableListItem selectedIndex;
        public SelectableListItem SelectedIndex {
            get => this.selectedIndex;
            set {
                if (Object.Equals(this.selectedIndex, value)) {
                    return;
                }
                this.selectedIndex = value;
                // Runs before the change notification, so listeners of SelectedIndex already see
                // the switched _old and the stopped audio.
                this.OnSelectedIndexChanged();
                this.RaisePropertyChanged(nameof(SelectedIndex));
            }
        }
        public List<SelectableListItem> IndexList {
            get => this.indexList;
            set {
                if (Object.Equals(this.IndexList, value)) {
                    return;
                }
                this.indexList = value;

                // The command properties are expression-bodied, so each read builds a new
                // FreshAwaitCommand; raising their names makes bindings fetch fresh instances.
                this.RaisePropertyChanged(nameof(this.NextCommand));
                this.RaisePropertyChanged(nameof(this.PreCommand));
                this.RaisePropertyChanged(nameof(this.IndexList));
            }
        }

        /// <summary>
        /// Set to _emptyItem or a subtitle entry once a unit loads, and to null when the selection
        /// is cleared.
        /// </summary>
        private CdTimedItem currentSubtitle = new CdTimedItem();
        public CdTimedItem CurrentSubtitle {
            get => this.currentSubtitle;
            private set {
                if (Object.Equals(this.currentSubtitle, value)) {
                    return;
                }

                this.currentSubtitle = value;
                this.RaisePropertyChanged(nameof(this.CurrentSubtitle));
            }
        }

        private double currentProgress = 0.0;
        /// <summary>
        /// Navigation parameter from Prepare; ResetCouseContent later updates its UnitId.
        /// </summary>
        private CourseContentSelection _initData;
        /// <summary>
        /// The selected item as OnSelectedIndexChanged last saw it, used to deselect it and as the
        /// anchor for next and previous.
        /// </summary>
        private SelectableListItem _old;
        /// <summary>
        /// Parsed config for the selected unit; null means nothing is loaded, and PlayCommand then
        /// reloads the unit instead of toggling playback.
        /// </summary>
        private UnitCdItem _currentData;
        /// <summary>
        /// Track length in seconds as last read by OnTimer; it stays 0 until the first tick after
        /// each load.
        /// </summary>
        private double _currentDuration;
        /// <summary>
        /// Created on the first play and reused for the rest of the view model's life.
        /// </summary>
        private CustomTimer _timer;

        public double CurrentProgress {
            get => this.currentProgress;
            set {
                if (this.currentProgress == value) {
                    return;
                }

                this.currentProgress = value;
                // Raises SetProgressCommand as well, so bindings re-read a fresh command instance
                // on every progress tick.
                this.RaisePropertyChanged(nameof(this.SetProgressCommand));
                this.RaisePropertyChanged(nameof(this.CurrentProgress));
            }
        }

        private string durationText = "00:00";
        public string DurationText {
            get => this.durationText;
            set {
                if (String.Equals(this.durationText, value)) {
                    return;
                }

                this.durationText = value;
                this.RaisePropertyChanged(nameof(this.DurationText));
            }
        }

        private string currentPosition = "00:00";
        public string CurrentPosition {
            get => this.currentPosition;
            set {
                if (String.Equals(this.currentPosition, value)) {
                    return;
                }

                this.currentPosition = value;
                this.RaisePropertyChanged(nameof(this.CurrentPosition));
            }
        }

        private bool isPlaying = false;
        public bool IsPlaying {
            get => this.isPlaying;
            set {
                if (this.isPlaying == value) {
                    return;
                }

                this.isPlaying = value;
                this.RaisePropertyChanged(nameof(this.IsPlaying));
            }
        }

        private int courseId = 0;
        public int CourseId {
            get => this.courseId;
            set {
                if (this.courseId == value) {
                    return;
                }

                this.courseId = value;
                this.RaisePropertyChanged(nameof(this.CourseId));
            }
        }

        /// <summary>
        /// Placeholder shown before a unit's subtitles load and when a unit has no timed items.
        /// </summary>
        private static readonly CdTimedItem _emptyItem = new CdTimedItem() {
            StartTime = 0.0,
            Title = "(无文字内容)",
            Content = String.Empty
        };
        /// <summary>
        /// Tears down in the reverse order of setup: stop audio, drop loaded data, unsubscribe the
        /// shared player events, stop polling, then close. The command parameter is cast to the
        /// nullable result, so null closes with no result and a CourseContentSelection (as passed
        /// by ResetCouseContent) is handed back.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (_, tcs) => {
            AudioPlayerManager.StopMediaPlaying();
            this.IsPlaying = false;
            this.IndexList.Clear();
            this._currentData = null;
            AudioPlayerManager.Current.PlaybackEnded -= this.Current_PlaybackEnded;
            AudioPlayerManager.Current.PlayPauseRequested -= this.Current_PlayPauseRequested;
            AudioPlayerManager.Current.PlayNextRequested -= this.Current_PlayNextRequested;
            this._timer?.Stop();
            await this.Close((CourseContentSelection?)_);
            tcs.SetResult(true);
        });
        /// <summary>
        /// Toggles play and pause when a unit is loaded. With no loaded data it reloads the
        /// selected unit with autoPlay true, which starts playback if a matching config is found.
        /// </summary>
        public ICommand PlayCommand => new FreshAwaitCommand((_, tcs) => {
            if (this._currentData != null) {
                if (!AudioPlayerManager.Current.IsPlaying) {
                    this.PlayAudio();
                }
                else {
                    AudioPlayerManager.StopMediaPlaying(true);
                    this.IsPlaying = false;
                }
            }
            else {
                this.LoadUnitSubtitles(true);
            }
            tcs.SetResult(true);
        });
        /// <summary>
        /// Moves to the next unit and wraps around. With 3 items, index 2 goes to 0 and index 0
        /// goes to 1, while a single item does nothing. Passing true sets IsPlaying before
        /// selecting, and OnSelectedIndexChanged reads that flag as autoPlay, so the new unit
        /// starts playing.
        /// </summary>
        public ICommand NextCommand => new FreshAwaitCommand((startPlay, tcs) => {
            int cur = this.IndexList.IndexOf(this._old);
            if (cur == this.IndexList.Count - 1) {
                if (this.IndexList.Count == 1) {
                    tcs.SetResult(true);
                    return;
                }

                cur = 0;
            }
            else {
                cur += 1;
            }

            if (cur >= 0) {
                if (startPlay != null && (bool)startPlay) {
                    this.IsPlaying = true;
                }
                this.SelectedIndex = this.IndexList[cur];
            }

            tcs.SetResult(true);
        });
        /// <summary>
        /// Mirror of NextCommand: with 3 items, index 0 wraps to 2. If _old is not in the list,
        /// IndexOf gives -1, cur becomes -2 and nothing is selected.
        /// </summary>
        public ICommand PreCommand => new FreshAwaitCommand((startPlay, tcs) => {
            int cur = this.IndexList.IndexOf(this._old);
            if (cur == 0) {
                if (this.IndexList.Count == 1) {
                    tcs.SetResult(true);
                    return;
                }

                cur = this.IndexList.Count - 1;
            }
            else {
                cur -= 1;
            }

            if (cur >= 0) {
                if (startPlay != null && (bool)startPlay) {
                    this.IsPlaying = true;
                }
                this.SelectedIndex = this.IndexList[cur];
            }

            tcs.SetResult(true);
        });
        /// <summary>
        /// Opens the content picker at the current unit; a non-null result is applied through
        /// ResetCouseContent.
        /// </summary>
        public ICommand CourseContentCommand => new FreshAwaitCommand(async (_, tcs) => {
            var next = await this.NavigationService.Navigate<CourseContentSelectViewModel, CourseContentSelection, CourseContentSelection?>(
                new CourseContentSelection(this._initData.ResourceType, this._initData.CourseId, this._old.Id));
            if (next != null) {
                this.ResetCouseContent(next.Value);
            }
            tcs.SetResult(true);
        });
        /// <summary>
        /// Seeks to the fraction times the track length, for example 0.25 × 200 s = 50 s. Before
        /// the first timer tick the duration is 0, so this seeks to 0.
        /// </summary>
        public ICommand SetProgressCommand => new FreshAwaitCommand((_, tcs) => {
            if (this._currentData != null) {
                AudioPlayerManager.Current.Seek(this.CurrentProgress * this._currentDuration);
            }
            tcs.SetResult(true);
        });
        public ICommand UnitSelectCommand => new FreshAwaitCommand(async (_, tcs) => {
            var next = await this.NavigationService.Navigate<UnitSelectViewModel, CourseContentSelection, CourseContentSelection?>(
                new CourseContentSelection(this._initData.ResourceType, this._initData.CourseId, this._old.Id));
            if (next != null) {
                this.ResetCouseContent(next.Value);
            }
            tcs.SetResult(true);
        });



        /// <summary>
        /// Removing before adding keeps this instance's handler registered only once on the shared
        /// player. Handlers of other instances are separate delegates and are not affected.
        /// </summary>
        public CdPlayViewModel(IMvxNavigationService service) : base(service) {
            AudioPlayerManager.Current.PlaybackEnded -= this.Current_PlaybackEnded;
            AudioPlayerManager.Current.PlaybackEnded += this.Current_PlaybackEnded;

            AudioPlayerManager.Current.PlayPauseRequested -= this.Current_PlayPauseRequested;
            AudioPlayerManager.Current.PlayPauseRequested += this.Current_PlayPauseRequested;

            AudioPlayerManager.Current.PlayNextRequested -= this.Current_PlayNextRequested;
            AudioPlayerManager.Current.PlayNextRequested += this.Current_PlayNextRequested;
        }

        /// <summary>
        /// Only stores the parameter; Initialize reads it.
        /// </summary>
        public override void Prepare(CourseContentSelection parameter) {
            this._initData = parameter;
        }

        public override async Task Initialize() {
            // Clears any previous selection so that _old is null, which keeps the first real
            // selection from auto-playing.
            this.SelectedIndex = null;

            // Units of this course flagged HasCd; the query is deferred and is evaluated inside
            // the joins below.
            var list = (from x in HomeworkCourse.UnitList
                        where x.CourseId == this._initData.CourseId && x.HasCd
                        select x);
            var units = await DbHelper.DB.GetCourseCd(this._initData.CourseId);

            this.CourseId = this._initData.CourseId;
            // For ResourceType.CD a unit is listed when its CD record HasBook; any other type
            // requires HasWorkbook. Both lists are sorted by OrderNum.
            if (this._initData.ResourceType == ResourceType.CD) {
                this.IndexList = (from c in units
                                  from u in list
                                  where c.HasBook && c.UnitId == u.Id
                                  orderby u.OrderNum
                                  select new SelectableListItem() {
                                      Id = u.Id,
                                      Content = u.UnitName
                                  }).ToList();
            }
            else {
                this.IndexList = (from c in units
                                  from u in list
                                  where c.HasWorkbook && c.UnitId == u.Id
                                  orderby u.OrderNum
                                  select new SelectableListItem() {
                                      Id = u.Id,
                                      Content = u.UnitName
                                  }).ToList();
            }
            // The requested UnitId must be in the list; otherwise First throws
            // InvalidOperationException.
            this.SelectedIndex = this.IndexList.First(x => x.Id == this._initData.UnitId);
            this.IsLoading = false;
        }

        /// <summary>
        /// A different resource type closes this view and returns the selection to the caller,
        /// queued on the main thread. For the same type it selects the new unit only when it
        /// differs from the current one.
        /// </summary>
        private void ResetCouseContent(CourseContentSelection data) {
            if (data.ResourceType != this._initData.ResourceType) {
                Device.BeginInvokeOnMainThread(() => this.ClosedCommand.Execute(data));
                return;
            }
            int old = this._initData.UnitId;
            if(this._old != null) {
                old = this._old.Id;
            }
            if (old != data.UnitId) {
                // _initData is a struct field, so this assignment updates the stored copy
                // directly.
                this._initData.UnitId = data.UnitId;
                this.SelectedIndex = this.IndexList.First(x => x.Id == data.UnitId);
            }
        }

        /// <summary>
        /// autoPlay is read from IsPlaying before stopping, so switching units while audio plays
        /// continues on the new unit. With no previous selection it stays false.
        /// </summary>
        private void OnSelectedIndexChanged() {
            bool autoPlay = false;
            if (this._old != null) {
                autoPlay = this.IsPlaying;
                this._old.IsSelected = false;
                AudioPlayerManager.StopMediaPlaying();
                this.IsPlaying = false;
            }

            this._old = this.SelectedIndex;

            if (this.SelectedIndex != null) {
                this._old.IsSelected = true;
                this.IndexChanged?.Invoke(this.IndexList.IndexOf(this._old));
                this.LoadUnitSubtitles(autoPlay);
            }
            else {
                this._currentData = null;
                this.CurrentSubtitle = null;
            }
        }

        /// <summary>
        /// Reads the unit's HomeworkCD synchronously via .Result. ConfigFile holds ';'-separated
        /// file names, and the first parsed file that matches the resource type becomes
        /// _currentData. If none matches, _currentData stays null and the placeholder stays shown.
        /// </summary>
        private void LoadUnitSubtitles(bool autoPlay = false) {
            this.IsLoading = true;
            string fileList = DbHelper.DB.GetOneFromPk<HomeworkCD>(this._old.Id)
                .Result.ConfigFile;
            var list = fileList.Split(';');
            bool needDownloadResource = false;
            this._currentData = null;
            // Resets before parsing so a failed load never leaves the previous unit's data or text
            // visible.
            this.CurrentSubtitle = _emptyItem;

            foreach (var filename in list) {
                // Files are looked up under "<unitId>/<filename>" in the CD resource folder.
                var data = UnitCdItem.GetUnitCdItemFromXml(DependencyService.Get<IFileHelper>().GetCdResourcePath(this._old.Id.ToString() + "/" + filename));
                if (data == null) {
                    needDownloadResource = true;
                }
                else if (this._initData.ResourceType == ResourceType.CD && !data.IsWorkbook
                    || this._initData.ResourceType == ResourceType.CDW && data.IsWorkbook) {
                    this._currentData = data;
                    this.InitCurrentData(autoPlay);
                    break;
                }
            }

            if (needDownloadResource) {
                needDownloadResource = false;
            }

            this.IsLoading = false;
        }

        /// <summary>
        /// Loads the audio and resets the displays, because the duration is only known once OnTimer
        /// reads it from the player.
        /// </summary>
        private void InitCurrentData(bool autoPlay = false) {
            string filePath = DependencyService.Get<IFileHelper>().GetCdResourcePath(this._old.Id.ToString() + "/" + this._currentData.AudioFile);
            AudioPlayerManager.Current.Load(filePath);

            this._currentDuration = 0.0;
            this.DurationText = "00:00";
            this.CurrentPosition = "00:00";
            this.CurrentProgress = 0.0;

            // Sorted newest start first so OnTimer can take the first item whose start time has
            // been reached. For starts 0, 5 and 12 the order is 12, 5, 0, and a position of 7 s
            // picks 5.
            this._currentData.CdItems = this._currentData.CdItems?.OrderByDescending(x => x.StartTime).ToList();
            if (this._currentData.CdItems == null || this._currentData.CdItems.Count == 0) {
                this.CurrentSubtitle = _emptyItem;
            }
            else {
                // Last() after the descending sort is the earliest item, shown before playback
                // begins.
                this.CurrentSubtitle = this._currentData.CdItems.Last();
            }

            if (autoPlay) {
                this.PlayAudio();
            }
        }

        private void StartTimer() {
            if (this._timer == null) {
                // The callback is OnTimer, which stops this timer itself when the player is no
                // longer playing.
                this._timer = new CustomTimer(TimeSpan.FromMilliseconds(500), this.OnTimer);
            }

            this._timer.Start();
        }

        /// <summary>
        /// Polls the player every 500 ms. When the player has stopped it clears IsPlaying and halts
        /// polling, so PlayAudio must restart the timer.
        /// </summary>
        private void OnTimer() {
            if (!AudioPlayerManager.Current.IsPlaying) {
                this.IsPlaying = false;
                this._timer.Stop();
                return;
            }

            if (this._currentDuration != AudioPlayerManager.Current.Duration) {
                this._currentDuration = AudioPlayerManager.Current.Duration;
                var x = TimeSpan.FromSeconds(this._currentDuration);
                // Shows minutes and seconds only, for example 125 s gives "02:05".
                this.DurationText = $"{x.Minutes:00}:{x.Seconds:00}";
            }

            TimeSpan p = TimeSpan.FromSeconds(AudioPlayerManager.Current.CurrentPosition);
            this.CurrentPosition = $"{p.Minutes:00}:{p.Seconds:00}";
            // Fraction of the track played, for example 50 s of 200 s gives 0.25, the same scale
            // SetProgressCommand uses.
            this.CurrentProgress = p.TotalSeconds / this._currentDuration;

            if (this._currentData != null && this._currentData.CdItems != null) {
                foreach (var item in this._currentData.CdItems) {
                    if (p.TotalSeconds >= item.StartTime) {
                        this.CurrentSubtitle = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Advances to the next unit unless the last one finished. The null parameter means
        /// IsPlaying at that moment decides whether the next unit auto-plays.
        /// </summary>
        private void Current_PlaybackEnded(object sender, EventArgs e) {
            if (this.IndexList.IndexOf(this._old) < this.IndexList.Count - 1) {
                Device.BeginInvokeOnMainThread(() => this.NextCommand.Execute(null));
            }
            else {
                this.IsPlaying = false;
            }
        }

        /// <summary>
        /// true only starts playback, false only pauses, and null toggles; each goes through
        /// PlayCommand on the main thread.
        /// </summary>
        private void Current_PlayPauseRequested(object sender, bool? forcePlay) {
            if (forcePlay != null) {
                if ((bool)forcePlay) {
                    if (!AudioPlayerManager.Current.IsPlaying) {
                        Device.BeginInvokeOnMainThread(() => this.PlayCommand.Execute(null));
                    }
                }
                else {
                    if (AudioPlayerManager.Current.IsPlaying) {
                        Device.BeginInvokeOnMainThread(() => this.PlayCommand.Execute(null));
                    }
                }
            }
            else {
                Device.BeginInvokeOnMainThread(() => this.PlayCommand.Execute(null));
            }
        }

        /// <summary>
        /// Passes true so the unit that is switched to starts playing.
        /// </summary>
        private void Current_PlayNextRequested(object sender, bool toNext) {
            if (toNext) {
                Device.BeginInvokeOnMainThread(() => this.NextCommand.Execute(true));
            }
            else {
                Device.BeginInvokeOnMainThread(() => this.PreCommand.Execute(true));
            }
        }

        /// <summary>
        /// Starts the shared player, then the polling timer that keeps the position, progress and
        /// subtitle updated.
        /// </summary>
        private void PlayAudio() {
            AudioPlayerManager.PlayLocalAudio(String.Empty, true, false, false, false);
            this.StartTimer();
            this.IsPlaying = true;
        }
    }

    /// <summary>
    /// Value type used both as the navigation parameter and as the close result, so each holder
    /// works on its own copy. UnitId defaults to 0.
    /// </summary>
    public struct CourseContentSelection {
        public ResourceType ResourceType;
        public int CourseId;
        public int UnitId;
        public bool FromLandscape;
        public bool ShowSelect;

        public CourseContentSelection(ResourceType type, int course, int unit = 0, bool landscape = false, bool showselect = true) {
            this.ResourceType = type;
            this.CourseId = course;
            this.UnitId = unit;
            this.FromLandscape = landscape;
            this.ShowSelect = showselect;
        }
    }
}
