/*
 * Runs a preview page that steps through mission resources one at a time. Each sentence is drawn
 * with tappable wheels for its replaceable parts, and the chosen combination is tied to an oral
 * evaluation record. A page change (list tap, Init, or the previous/next commands) runs
 * OnSelectedIndexChanged, which grades the page being left; RefreshData then loads that resource's
 * replacement entries, makes sure each entry has a record, and rebuilds the layout. Tapping a
 * wheel rotates its options and may realign the other wheel so the pair matches an entry, and
 * RefreshContent then picks that entry's translation and record. Most actions are refused while
 * the selected record is recording.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Service;
using Wellavio.Shared;
using Wellavio.Shared.Model.DB;
using Newtonsoft.Json;
using System.Windows.Input;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SPS2 : PreviewTaskTemplateBase
    {
        /// <summary>
        /// Replacement entries for the current page, loaded by RefreshData; RefreshContent and the
        /// wheel tap handler search them by their Content1/Content2 pair.
        /// </summary>
        private List<PreviewMissionResourceExt> _replaceItems = new List<PreviewMissionResourceExt>();
        /// <summary>
        /// Maps each wheel grid to its rotating option list, whose element 0 is the current choice.
        /// ElementAt(0) is treated as the Content1 wheel and ElementAt(1) as the Content2 wheel,
        /// following the order AddWheel inserted them. Cleared on every page change.
        /// </summary>
        private Dictionary<Grid, List<string>> _list = new Dictionary<Grid, List<string>>();

        /// <summary>
        /// Position of the selected page in IndexList, which also indexes MissionResources because
        /// IndexList is built as 1..Count in the same order.
        /// </summary>
        private int _currentIndex;

        /// <summary>
        /// Only ever cleared, when Playback_Tapped stops playback that is already running.
        /// </summary>
        private Queue<string> _playList = new Queue<string>();
        /// <summary>
        /// The replacement entry matching the wheels' current top values, set by RefreshContent. It
        /// is null when the page has no wheels, and ImageTapCommand then plays the resource's own
        /// audio instead.
        /// </summary>
        private PreviewMissionResourceExt CurrentPreviewMissionItem;

        /// <summary>
        /// Page-number items, one per mission resource. Replacing the list also raises change
        /// notices for IsComplete and the paging commands, so bindings re-read them.
        /// </summary>
        public List<SelectableListItem> IndexList
        {
            get { return _indexItems; }
            set
            {
                if (Equals(IndexList, value)) return;
                _indexItems = value;
                OnPropertyChanged("IsComplete");
                OnPropertyChanged("PreviousTitleCommand");
                OnPropertyChanged("NextTitleCommand");
                OnPropertyChanged("IndexList");
            }
        }

        private List<SelectableListItem> _indexItems = new List<SelectableListItem>();

        private SelectableListItem _selectedIndex;

        /// <summary>
        /// Setting a different item runs OnSelectedIndexChanged before the change notice, so the
        /// page is already rebuilt when bindings react.
        /// </summary>
        public SelectableListItem SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (Equals(_selectedIndex, value)) return;
                _selectedIndex = value;
                OnSelectedIndexChanged();
                OnPropertyChanged("SelectedIndex");
            }
        }

        private OralEvaluationRecordDisplayItem _selectItem;

        /// <summary>
        /// The private setter re-raises ImageTapCommand and the paging commands. Those getters
        /// build a new command object on each read, so bindings pick up fresh instances.
        /// </summary>
        public OralEvaluationRecordDisplayItem SelectItem
        {
            get { return _selectItem; }
            private set
            {
                if (Equals(_selectItem, value)) return;

                _selectItem = value;
                OnPropertyChanged("ImageTapCommand");
                OnPropertyChanged("PreviousTitleCommand");
                OnPropertyChanged("NextTitleCommand");
                OnPropertyChanged("SelectItem");
            }
        }

        public override string CompleteRules => "切换所有可替换部分且完成语音测评";

        /// <summary>
        /// Reading this grades the page currently shown before testing every page, so the visible
        /// page counts even though it has not yet been left.
        /// </summary>
        public override bool IsComplete
        {
            get
            {
                if (_oldIndex != null && IndexList.Contains(_oldIndex))
                {
                    SetCurrentComplete();
                }
                return IndexList.All(x => x.Checked);
            }
        }
        /// <summary>
        /// The page selected before the current change. OnSelectedIndexChanged uses it to grade the
        /// page being left, and IsComplete uses it to grade the visible page.
        /// </summary>
        private SelectableListItem _oldIndex = null;

        public SPS2()
        {
            InitializeComponent();

            var margin = Math.Max(CommonConstant.SafeTopMargin, CommonConstant.SafeBottomMargin);
            BindingContext = this;

            // A playback end and an external pause both clear IsPlaying through the same handler.
            // Unload detaches both.
            AudioPlayerManager.Current.PlaybackEnded += Current_PlaybackEnded;
            AudioPlayerManager.Current.PlayPausedFromExternal += Current_PlaybackEnded;
        }

        /// <summary>
        /// Marked async but awaits nothing. Page selection is posted to the main thread so that
        /// setting SelectedIndex, which rebuilds views, runs there.
        /// </summary>
        public override async void Init()
        {
            base.Init();
            InitOralEvaRecords();

            if (MissionResources.Count > 0)
            {
                var indexList = new List<SelectableListItem>();
                // Ids and captions start at 1, so item i sits at list position i-1, matching
                // MissionResources.
                for (var i = 1; i <= MissionResources.Count; i++)
                {
                    indexList.Add(new SelectableListItem { Id = i, Content = i.ToString() });
                }
                IndexList = indexList;

                Device.BeginInvokeOnMainThread(() =>
                {
                    SelectedIndex = IndexList[0];
                });
            }
        }
        /// <summary>
        /// Records whose Content still holds a '&lt;' placeholder are dropped. RefreshData later
        /// adds a fresh record, with the replaced text, for any key it cannot find.
        /// </summary>
        public override void InitOralEvaRecords()
        {
            base.InitOralEvaRecords();
            for (var i = 0; i < OralEvaluationRecords.Count; i++)
            {
                if (OralEvaluationRecords[i].Content != null && OralEvaluationRecords[i].Content.Contains("<"))
                {
                    // Stepping i back after RemoveAt keeps the loop from skipping the element that
                    // shifted into slot i.
                    OralEvaluationRecords.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Throws while recording, so callers must handle the exception. The audio handlers are
        /// only detached once that check passes.
        /// </summary>
        public override void Unload()
        {
            if (SelectItem != null && SelectItem.IsRecording)
            {
                throw new InvalidOperationException("请先停止录音");
            }
            base.Unload();
            AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;
            AudioPlayerManager.Current.PlayPausedFromExternal -= Current_PlaybackEnded;
        }

        /// <summary>
        /// Steps in order: deselect and grade the old page, select the new one, record its
        /// position, rebuild, then remember it as _oldIndex for the next change.
        /// </summary>
        private void OnSelectedIndexChanged()
        {
            if (this._oldIndex != null)
            {
                _oldIndex.IsSelected = false;
                SetCurrentComplete();
            }
            if (MissionResources.Count > 0)
            {
                SelectedIndex.IsSelected = true;
                // IndexOf works by reference, so this is the item's position in the current
                // IndexList.
                _currentIndex = IndexList.IndexOf(SelectedIndex);
                RefreshData();
            }
            _oldIndex = SelectedIndex;

            // The scroll is posted to the main thread so the Syncfusion list view centers the new
            // item.
            Device.BeginInvokeOnMainThread(() =>
            {
                _indexList.ScrollTo(SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
            });
        }

        /// <summary>
        /// Rebuilds the whole page for _currentIndex. Playback stops, per-page state resets,
        /// records are ensured, and each '|' segment of the content becomes one grid row of labels,
        /// wheels and an audio button.
        /// </summary>
        private void RefreshData()
        {
            AudioPlayerManager.StopMediaPlaying();
            if (SelectItem != null)
            {
                SelectItem.IsPlaying = false;
            }
            _replaceItems.Clear();
            _list.Clear();
            // The resource content marks replaceable parts with '<...>' and splits segments with
            // '|'. Any text inside the brackets is not shown; the wheels show the distinct
            // replacement values instead.
            var item = MissionResources[_currentIndex];

            // Blocks on the database task with .Result, so the UI thread waits until the entries
            // arrive.
            var addInfo = (DbHelper.DB as TeacherDbHelper).GetUnitTaskResourceExt(item.Id).Result;
            foreach (var replaceItem in addInfo)
            {
                _replaceItems.Add(replaceItem);

                // Each replacement gets its own recording file, named from mission id, resource id
                // and entry id.
                var recordPath = DependencyService.Get<IFileHelper>().GetOralEvaluationRecordPath("prev_" + item.MissionId + "_" + replaceItem.ResourceId + "_" + replaceItem.Id + ".wav");
                // A record is keyed by BookId = MissionId, SubId1 = resource id and SubId2 = entry
                // id as text. A record is created when missing and filled in when its Content is
                // empty; a record with content is left untouched.
                var record = OralEvaluationRecords.FirstOrDefault(x => x.BookId == item.MissionId && x.SubId1 == item.Id && x.SubId2 == replaceItem.Id.ToString());
                if (record == null)
                {
                    var model = new OralEvaluationRecordDisplayItem
                    {
                        BookId = item.MissionId,
                        SubId1 = item.Id,
                        SubId2 = replaceItem.Id.ToString(),
                        Content = GetReplaceFullContent(item.Content, replaceItem.Content1, replaceItem.Content2),
                        LocalRecordFile = recordPath
                    };
                    OralEvaluationRecords.Add(model);
                }
                else if (string.IsNullOrEmpty(record.Content))
                {
                    // Only this branch marks the record playable, and only when its recording file
                    // already exists. New records keep their default.
                    record.Content = GetReplaceFullContent(item.Content, replaceItem.Content1, replaceItem.Content2);
                    record.LocalRecordFile = recordPath;
                    if (DependencyService.Get<IFileHelper>().IsFileExist(recordPath))
                    {
                        record.Playbackable = true;
                    }
                }
            }

            // Distinct options for the first and the second wheel. Each list object is handed to
            // AddWheel, which stores it by reference in _list.
            var list1 = addInfo.Select(x => x.Content1).Distinct().ToList();
            var list2 = addInfo.Select(x => x.Content2).Distinct().ToList();

            var words = item.Content.Split('|');
            _layout.Children.Clear();
            // index counts placeholders across all segments, so only the first wheel in the
            // content uses list1; index2 counts segments and becomes the audio button's parameter.
            var index = 0;
            var index2 = 0;
            foreach (var word in words)
            {
                var record = new Grid();
                record.HorizontalOptions = LayoutOptions.Start;
                record.VerticalOptions = LayoutOptions.Start;
                record.Margin = new Thickness(0);
                var row = new RowDefinition { Height = GridLength.Auto };
                record.RowDefinitions.Add(row);

                var tempContent = string.Empty;
                var isWheel = false;
                var j = 0;
                for (var i = 0; i < word.Length; i++)
                {
                    var c = word[i];
                    // '<' flushes the pending text as a label and starts skipping characters until
                    // '>'. j advances only when a label was actually added, since AddLable skips
                    // empty text.
                    if (c == '<')
                    {
                        var isOk = AddLable(record, j, tempContent);
                        if (isOk != null)
                        {
                            j++;
                        }
                        tempContent = string.Empty;
                        isWheel = true;
                    }
                    else if (c == '>')
                    {
                        AddWheel(record, j, index == 0 ? list1 : list2);
                        j++;
                        index++;
                        isWheel = false;
                    }
                    else if (!isWheel)
                    {
                        // Characters inside a placeholder never reach tempContent, so only the
                        // text outside the brackets is displayed.
                        tempContent += c;
                    }
                }

                // Extra Auto column for the audio button, which is placed at j+1 while any
                // trailing text takes column j.
                var last = new ColumnDefinition { Width = GridLength.Auto };
                record.ColumnDefinitions.Add(last);
                var button = new Shared.Control.AnimateImageButton
                {
                    Aspect = Aspect.AspectFit,
                    Source = "wkAudioRed.png",
                    PressImageSource = "wkAudioBlue.png",
                    VerticalOptions = LayoutOptions.Start,
                    Command = ImageTapCommand,
                    CommandParameter = index2
                };
                // CommandParameter index2 is the segment number; ImageTapCommand uses it to pick
                // the matching clip from the split audio list.
                Grid.SetColumn(button, j + 1);
                record.Children.Add(button);

                // Flushes the text after the last placeholder, or the whole segment when it has
                // none.
                AddLable(record, j, tempContent, list1.Count == 0 ? true : false);

                // Any exception from adding the row is swallowed, and the row is then not shown.
                try
                {
                    _layout.Children.Add(record);
                }
                catch
                {
                    
                }
                index2++;
            }
            RefreshContent();
        }

        /// <summary>
        /// Returns null and adds no column for null or empty text; callers use that to decide
        /// whether to advance the column counter. needTap is not read.
        /// </summary>
        private Label AddLable(Grid grid, int col, string textContent, bool needTap = false)
        {
            if (string.IsNullOrEmpty(textContent))
            {
                return null;
            }
            var lastColumn = new ColumnDefinition { Width = GridLength.Auto };
            grid.ColumnDefinitions.Add(lastColumn);
            var lable = new Label
            {
                Text = textContent,
                FontSize = Device.Idiom == TargetIdiom.Phone ? 26 : 28,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            lable.SetDynamicResource(Label.TextColorProperty, "DarkCommonTextColor");
            Grid.SetColumn(lable, col);
            grid.Children.Add(lable);
            return lable;
        }

        /// <summary>
        /// Fallback for a page without wheels: it shows the resource translation and selects the
        /// first record of this resource, whatever its SubId2. First throws if no such record
        /// exists.
        /// </summary>
        private void NoReplaceItemTapped(object obj, EventArgs e)
        {
            if (SelectItem != null && SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                return;
            }
            var item = MissionResources[_currentIndex];
            _translate.Text = item.Translation;
            SelectItem = OralEvaluationRecords
                                 .First(x => x.BookId == item.MissionId && x.SubId1 == item.Id);
        }

        /// <summary>
        /// Adds one column and a tappable inner grid listing the options. Registering the grid in
        /// _list is what lets the tap handler find its list.
        /// </summary>
        private void AddWheel(Grid grid, int col, List<string> replaces)
        {

            var lastColumn = new ColumnDefinition { Width = GridLength.Auto };
            grid.ColumnDefinitions.Add(lastColumn);
            var view = new Grid();
            view.HorizontalOptions = LayoutOptions.Start;
            view.VerticalOptions = LayoutOptions.Start;
            view.Margin = new Thickness(0);
            var tapGestureRecognizer = new TapGestureRecognizer();
            // The tap handler receives this inner grid as sender, and that grid is the key in
            // _list.
            tapGestureRecognizer.Tapped += ReplaceItemSelectedChanged;
            view.GestureRecognizers.Add(tapGestureRecognizer);
            UpdateList(view, replaces);
            Grid.SetColumn(view, col);
            Grid.SetRow(view, 0);
            grid.Children.Add(view);
            _list[view] = replaces;
        }

        /// <summary>
        /// 替换部分选择改变
        /// </summary>
        private void ReplaceItemSelectedChanged(object obj, EventArgs e)
        {
            // Refuses to change the choice while recording, so the selected record cannot switch
            // under an active recording.
            if (SelectItem != null && SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                return;
            }
            var grid = obj as Grid;
            if (!_list.ContainsKey(grid))
            {
                return;
            }
            var list = _list[grid];
            if (list == null)
            {
                return;
            }
            // Rotates left by one: [a,b,c] becomes [b,a... no, [b,c,a], so b is the new choice.
            // The grid's rows and children are rebuilt from the rotated list.
            var top = list[0];
            list.RemoveAt(0);
            list.Add(top);
            grid.RowDefinitions.Clear();
            grid.Children.Clear();
            UpdateList(grid, list);
            var otherIndex = 0;
            // The first-added wheel holds Content1 values. After it turns, the second wheel is
            // aligned to an entry whose Content1 matches the new choice; the else branch mirrors
            // this for the second wheel.
            if (_list.Keys.ToList().IndexOf(grid) == 0)
            {
                otherIndex = 1;
                var replaceItems = _replaceItems.Where(x => x.Content1 == list[0]).ToList();
                if (replaceItems != null && replaceItems.Count() != 0)
                {
                    // Nothing to align when there is only one wheel or the other wheel's top
                    // already forms a valid pair with the new choice.
                    if (_list.Count < 2 || replaceItems.Any(x => x.Content2 == _list.ElementAt(otherIndex).Value[0]))
                    {
                        RefreshContent();
                        return;
                    }
                    var otherList = _list.ElementAt(otherIndex).Value;
                    // Rotates the other wheel until the first matching entry's Content2 is on top.
                    // With otherList [p,q,r] and target r (index 2), two rotations give [r,p,q].
                    // If the value is absent, IndexOf is -1 and the loop does nothing.
                    var index = otherList.IndexOf(replaceItems[0].Content2);
                    for (var i = 0; i < index; i++)
                    {
                        var otherTop = otherList[0];
                        otherList.RemoveAt(0);
                        otherList.Add(otherTop);
                    }
                    _list.ElementAt(otherIndex).Key.RowDefinitions.Clear();
                    _list.ElementAt(otherIndex).Key.Children.Clear();
                    UpdateList(_list.ElementAt(otherIndex).Key, otherList);
                }
            }
            else
            {
                // The tapped wheel is the second one, so otherIndex stays 0 and the first wheel is
                // aligned by Content1.
                var replaceItems = _replaceItems.Where(x => x.Content2 == list[0]).ToList();
                if (replaceItems != null && replaceItems.Count() != 0)
                {
                    if (_list.Count < 2 || replaceItems.Any(x => x.Content1 == _list.ElementAt(otherIndex).Value[0]))
                    {
                        RefreshContent();
                        return;
                    }
                    var otherList = _list.ElementAt(otherIndex).Value;
                    var index = otherList.IndexOf(replaceItems[0].Content1);
                    for (var i = 0; i < index; i++)
                    {
                        var otherTop = otherList[0];
                        otherList.RemoveAt(0);
                        otherList.Add(otherTop);
                    }
                    _list.ElementAt(otherIndex).Key.RowDefinitions.Clear();
                    _list.ElementAt(otherIndex).Key.Children.Clear();
                    UpdateList(_list.ElementAt(otherIndex).Key, otherList);
                }
            }

            // Also reached when no entry uses the new choice; RefreshContent then finds no pair
            // and leaves the selection as it was.
            RefreshContent();
        }

        /// <summary>
        /// Draws the options top to bottom. Only element 0, the current choice, gets the highlight
        /// color and an underline. HeightRequest is set to the measured text heights plus the row
        /// spacing.
        /// </summary>
        private void UpdateList(Grid view, List<string> relpaces)
        {
            double height = 0;
            var index = 0;
            foreach (var replace in relpaces)
            {
                var row = new RowDefinition { Height = GridLength.Auto };
                view.RowDefinitions.Add(row);
                // The first row wraps the label and a 1-unit BoxView in a grid. The BoxView sits
                // at the bottom of that grid and acts as the underline.
                if (index == 0)
                {
                    var grid = new Grid
                    {
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.Start
                    };
                    var label = new Label
                    {
                        Text = replace,
                        FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                        TextColor = Color.FromRgb(255, 78, 14),
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.Center
                    };
                    Grid.SetColumn(label, 0);
                    grid.Children.Add(label);

                    var contentLayout = new BoxView
                    {
                        Color = Color.FromRgb(255, 78, 14),
                        HeightRequest = 1,
                        VerticalOptions = LayoutOptions.End,
                        HorizontalOptions = LayoutOptions.Fill
                    };
                    Grid.SetColumn(contentLayout, 0);
                    grid.Children.Add(contentLayout);

                    Grid.SetRow(grid, index);
                    view.Children.Add(grid);
                }
                else
                {
                    var label = new Label
                    {
                        Text = replace,
                        FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                        TextColor = Color.FromRgb(83, 66, 38),
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.Start
                    };
                    Grid.SetRow(label, index);
                    view.Children.Add(label);
                }
                // Measures each option at the same Large named size the labels use; the height
                // from that measure feeds the total.
                var size = DependencyService.Get<ITextMeter>().MeasureLabelTextWidth(replace, Device.GetNamedSize(NamedSize.Large, typeof(Label)));
                height += size.Height + view.RowSpacing;
                index++;
            }


            view.HeightRequest = height;
        }

        /// <summary>
        /// Turns the wheels' current choice into the active entry, translation and evaluation
        /// record.
        /// </summary>
        private void RefreshContent()
        {
            // A page without wheels falls back to the resource-level record and clears the active
            // entry, so the audio button plays the resource's own audio.
            if (_list.Count == 0)
            {
                NoReplaceItemTapped(null, null);
                CurrentPreviewMissionItem = null;
                return;
            }
            var con1 = string.Empty;
            var con2 = string.Empty;
            // The choice of each wheel is element 0 of its list. With one wheel, con2 stays empty.
            con1 = _list.ElementAt(0).Value[0];
            if (_list.Count > 1)
            {
                con2 = _list.ElementAt(1).Value[0];
            }

            // The lookup needs an exact Content1/Content2 match. If none exists, the method
            // returns early and the previous entry, translation and SelectItem stay as they were.
            var replaceItem = _replaceItems.FirstOrDefault(x => x.Content1 == con1 && x.Content2 == con2);
            if (replaceItem == null)
            {
                return;
            }
            CurrentPreviewMissionItem = replaceItem;
            _translate.Text = replaceItem.Translation;
            var item = MissionResources[_currentIndex];
            var extId = replaceItem.Id.ToString();
            // RefreshData created a record for every entry in _replaceItems with this key, so
            // First finds one for the matched entry.
            SelectItem = OralEvaluationRecords
                                 .First(x => x.BookId == item.MissionId && x.SubId1 == item.Id && x.SubId2 == extId);
        }

        /// <summary>
        /// 播放点击
        /// </summary>
        public ICommand ImageTapCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            try
            {
                // Completes the awaitable command at once, so it never waits on playback. Any
                // exception below, such as an index beyond the audio list, is swallowed.
                tcs.SetResult(true);
                // The segment number set as the button's CommandParameter in RefreshData.
                var index = Convert.ToInt32(obj);
                if (SelectItem != null && SelectItem.IsRecording)
                {
                    ToastManager.ShowError("请先停止录音");
                    return;
                }
                // Without an active entry the resource's own audio list is used; otherwise the
                // audio list of the chosen replacement is used. In both cases the segment number
                // indexes the list after splitting on MultiAudioSplitter with empty parts removed.
                if (CurrentPreviewMissionItem == null)
                {
                    var item = MissionResources[_currentIndex];
                    _translate.Text = item.Translation;
                    var audios = item.Audio.Split(MultiAudioSplitter, StringSplitOptions.RemoveEmptyEntries);
                    AudioPlayerManager.PlayLocalAudio(ResourcePath + audios[index]);
                }
                else
                {
                    var audios = CurrentPreviewMissionItem.Audio.Split(MultiAudioSplitter, StringSplitOptions.RemoveEmptyEntries);
                    AudioPlayerManager.PlayLocalAudio(ResourcePath + audios[index]);
                }
            }
            catch
            {

            }
        });

        /// <summary>
        /// 翻页点击
        /// </summary>
        public ICommand PreviousTitleCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            // Does nothing on the first page. While recording, the move is refused with a toast.
            tcs.SetResult(true);
            if (_currentIndex > 0)
            {
                if (SelectItem != null && SelectItem.IsRecording)
                {
                    ToastManager.ShowError("请先停止录音");
                    return;
                }
                // Setting SelectedIndex runs the same path as a list tap: grade, rebuild and
                // scroll.
                SelectedIndex = IndexList[_currentIndex - 1];
            }
        });

        /// <summary>
        /// 翻页点击
        /// </summary>
        public ICommand NextTitleCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            tcs.SetResult(true);
            // Stops at the last page; otherwise mirrors PreviousTitleCommand.
            if (_currentIndex < IndexList.Count - 1)
            {
                if (SelectItem != null && SelectItem.IsRecording)
                {
                    ToastManager.ShowError("请先停止录音");
                    return;
                }
                SelectedIndex = IndexList[_currentIndex + 1];
            }
        });

        /// <summary>
        /// Builds the full sentence for a record. The '|' marks are removed, then the first and
        /// second '&lt;...&gt;' are replaced in turn, each with a leading space, and doubled spaces
        /// are collapsed.
        /// </summary>
        private String GetReplaceFullContent(String original, String replace1, String replace2)
        {
            original = original.Replace("|", "");
            var start = original.IndexOf('<');
            if (start < 0)
            {
                return original;
            }
            var end = original.IndexOf('>');
            original = (original.Substring(0, start) + " ") + replace1 + original.Substring(end + 1);
            original = original.Replace("  ", " ");
            start = original.IndexOf('<');
            if (start < 0)
            {
                return original;
            }
            end = original.IndexOf('>');
            original = (original.Substring(0, start) + " ") + replace2 + original.Substring(end + 1);
            return original.Replace("  ", " ");
        }

        /// <summary>
        /// Plays back the learner's recording for the selected record, stopping any audio already
        /// playing first.
        /// </summary>
        private void Playback_Tapped(object sender, EventArgs e)
        {
            if (SelectItem != null && SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                return;
            }
            if (AudioPlayerManager.Current.IsPlaying)
            {
                _playList.Clear();
                AudioPlayerManager.Current.Stop();
            }
            // Playback starts only for a playable record. IsPlaying is set here and cleared again
            // by Current_PlaybackEnded.
            if (SelectItem.Playbackable)
            {
                AudioPlayerManager.PlayLocalAudio(SelectItem.LocalRecordFile, false, false, false, false);
                SelectItem.IsPlaying = true;
            }
        }

        /// <summary>
        /// Also handles external pauses, so the playing flag does not stay set when the system
        /// pauses audio.
        /// </summary>
        private void Current_PlaybackEnded(object sender, EventArgs e)
        {
            if (SelectItem != null)
            {
                SelectItem.IsPlaying = false;
            }
        }

        /// <summary>
        /// Cancels a page change in the list view while recording, matching the checks in the
        /// paging commands.
        /// </summary>
        private void _indexList_SelectionChanging(object sender, Syncfusion.ListView.XForms.ItemSelectionChangingEventArgs e)
        {
            if (SelectItem != null && SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Grades the page in _oldIndex: it is Checked when every record for that resource's id has
        /// UpdateOral, and unchecked otherwise.
        /// </summary>
        private void SetCurrentComplete()
        {
            var item = MissionResources[IndexList.IndexOf(_oldIndex)];
            // Matches on SubId1 only, which covers both the resource-level record and every
            // per-entry record of this resource.
            var items = OralEvaluationRecords.FindAll(x => x.SubId1 == item.Id);
            if (items != null)
            {
                // All is true on an empty sequence, so a resource with no matching records counts
                // as complete.
                if (items.All(x => x.UpdateOral))
                {
                    _oldIndex.Checked = true;
                    return;
                }
            }
            _oldIndex.Checked = false;
        }
    }
}
