/*
 * Steps through a list of mission resources, one word at a time, showing each word's image,
 * translation and oral-evaluation result, and a row of split word parts that can each play their
 * own audio. Init builds a numbered index list and selects its first entry. Each change of
 * SelectedIndex settles the old entry's flags, moves _currentIndex and calls RefreshData, which
 * picks the matching evaluation record into SelectItem and rebuilds the split row through
 * UpdateSplitWord and AddLabel. The _splits dictionary ties each built label to its audio file for
 * the tap handlers. Navigation and playback are refused while SelectItem is recording.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using System.Linq;
using System.Windows.Input;
using Syncfusion.ListView.XForms;
using Wellavio.Shared.Model;
using Wellavio.Shared;

namespace Wellavio.Teacher.Core
{
    public partial class SPW1 : PreviewTaskTemplateBase {

        /// <summary>
        /// Position of SelectedIndex in IndexList, also used directly as an index into
        /// MissionResources, because Init builds one index entry per resource in the same order.
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// Maps every label AddLabel builds to its audio file name, which is null for separator
        /// labels; it is cleared whenever the split row is rebuilt.
        /// </summary>
        private Dictionary<Label, string> _splits = new Dictionary<Label, string>();

        /// <summary>
        /// Starts as an empty record so that Unload and the tap handlers can read IsRecording
        /// before the first RefreshData assigns a real one.
        /// </summary>
        OralEvaluationRecordDisplayItem selectItem = new OralEvaluationRecordDisplayItem();
        public OralEvaluationRecordDisplayItem SelectItem
        {
            get { return selectItem; }
            private set
            {
                if (Equals(selectItem, value))
                    return;
                selectItem = value;
                // ImageTapCommand and PlayCommand build a new command on every get, so raising
                // their change makes bindings fetch fresh commands for the new record.
                OnPropertyChanged("ImageTapCommand");
                OnPropertyChanged("PlayCommand");
                OnPropertyChanged("SelectItem");
            }
        }

        public override bool IsComplete
        {
            get
            {
                // Compares sizes only, so it relies on ReadItems holding no duplicates;
                // PlayCommand checks Contains before adding.
                if (ReadItems.Count == MissionResources.Count)
                {
                    return OralEvaluationRecords.All(x => x.UpdateOral);
                }
                return false;
            }
        }

        public override string CompleteRules => "收听每个单词音频且完成语音测评";

        List<SelectableListItem> indexList = new List<SelectableListItem>();
        public List<SelectableListItem> IndexList
        {
            get { return indexList; }
            set
            {
                if (Equals(IndexList, value))
                    return;
                indexList = value;
                OnPropertyChanged("PreviousTitleCommand");
                OnPropertyChanged("NextTitleCommand");
                OnPropertyChanged("IndexList");
            }
        }

        SelectableListItem selectedIndex;
        /// <summary>
        /// The previously selected entry, kept so its IsSelected and Checked flags can be reset
        /// when the selection moves on.
        /// </summary>
        private SelectableListItem _oldIndex;
        public SelectableListItem SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (Equals(selectedIndex, value))
                    return;
                selectedIndex = value;
                OnSelectedIndexChanged();
                OnPropertyChanged("SelectedIndex");
            }
        }

        FormattedString englishText;
        public FormattedString EnglishText
        {
            get { return englishText; }
            set
            {
                if (Equals(englishText, value))
                    return;
                englishText = value;
                OnPropertyChanged("EnglishText");
            }
        }

        /// <summary>
        /// Horizontal row that UpdateSplitWord fills with one label, or one label-and-button stack,
        /// per word part, exposed through ContentViewText for binding.
        /// </summary>
        StackLayout acontentViewText = new StackLayout()
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Start,
            Spacing = 0,
        };

        public StackLayout ContentViewText
        {
            get { return acontentViewText; }
            set
            {
                if (Equals(acontentViewText, value))
                    return;
                acontentViewText = value;
                OnPropertyChanged("ContentViewText");
            }
        }

        public SPW1()
        {
            InitializeComponent();
            // The page is its own binding context, so the XAML binds straight to SelectItem,
            // EnglishText, IndexList and the commands.
            BindingContext = this;
            // Detached again in Unload; when playback ends, the current record's IsPlaying flag is
            // cleared.
            AudioPlayerManager.Current.PlaybackEnded += Current_PlaybackEnded;
        }

        /// <summary>
        /// InitOralEvaRecords runs first so that RefreshData's lookup can find a record for each
        /// resource. Index entries get Ids and captions from 1 to N; for example, three resources
        /// give the entries "1", "2" and "3". Assigning the first entry runs OnSelectedIndexChanged
        /// and so the first RefreshData.
        /// </summary>
        public async override void Init()
        {
            InitOralEvaRecords();
            if (MissionResources.Count > 0)
            {
                var resultN = new List<SelectableListItem>();
                for (int i = 1; i <= MissionResources.Count; i++)
                {
                    resultN.Add(new SelectableListItem()
                    {
                        Id = i,
                        Content = i.ToString(),
                    });
                }
                IndexList = resultN;
                Device.BeginInvokeOnMainThread(() => {
                    SelectedIndex = IndexList[0];
                });
            }
        }
        public override void Unload()
        {
            // Throws while recording, so callers must stop the recording before unloading; in that
            // case the PlaybackEnded handler stays attached.
            if (SelectItem.IsRecording)
            {
                throw new InvalidOperationException("请先停止录音");
            }
            base.Unload();
            AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;
        }
        void Current_PlaybackEnded(object sender, EventArgs e)
        {
            SelectItem.IsPlaying = false;
        }

        void OnSelectedIndexChanged()
        {
            if (_oldIndex != null)
            {
                _oldIndex.IsSelected = false;
                // The old entry's position in IndexList is also its resource's position in
                // MissionResources.
                var res = MissionResources[IndexList.IndexOf(_oldIndex)];
                // SelectItem is still the record of the word being left, because RefreshData has
                // not yet run, so UpdateOral here describes that word.
                if (ReadItems.Contains(res.Id) && SelectItem.UpdateOral)
                {
                    _oldIndex.Checked = true;
                }
                else
                {
                    _oldIndex.Checked = false;
                }
            }
            if (MissionResources.Count > 0)
            {
                SelectedIndex.IsSelected = true;
                _currentIndex = IndexList.IndexOf(SelectedIndex);
                RefreshData();
            }
            _oldIndex = SelectedIndex;

            // Posted to the main thread so the list keeps the selected number centred after each
            // move.
            Device.BeginInvokeOnMainThread(() => {
                _indexList.ScrollTo(SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
            });

        }

        /// <summary>
        /// Moves back one entry unless already at the first; the task result is set on both paths
        /// so the awaiting command always completes.
        /// </summary>
        public ICommand PreviousTitleCommand => new FreshAwaitCommand((obj, tcs) => {
            if (_currentIndex > 0)
            {
                SelectedIndex = IndexList[_currentIndex - 1];
            }
            tcs.SetResult(true);
        });
        public ICommand NextTitleCommand => new FreshAwaitCommand((obj, tcs) => {
            if (_currentIndex < IndexList.Count - 1)
            {
                SelectedIndex = IndexList[_currentIndex + 1];
            }
            tcs.SetResult(true);
        });

        void RefreshData()
        {
            // Stops any playing audio before the page switches to a different word.
            AudioPlayerManager.StopMediaPlaying(false);
            var currentItem = MissionResources[_currentIndex];
            wordImage.Source = ResourcePath + currentItem.Image;
            _carousel.Position = 0;
            _translate.Text = currentItem.Translation;
            if (SelectItem != null)
            {
                SelectItem.IsPlaying = false;
            }
            // First throws when no record matches MissionId and Id, so every resource must have an
            // evaluation record.
            SelectItem = OralEvaluationRecords.First(x => x.BookId == currentItem.MissionId && x.SubId1 == currentItem.Id);

            // With no result yet, the plain word becomes a single span with AttachData -1 and is
            // stored on the record, so later visits reuse that same object.
            if (SelectItem.OralResult == null)
            {
                var str = new FormattedString();
                str.Spans.Add(new CustomSpan { Text = currentItem.Content, AttachData = -1 });
                SelectItem.OralResult = str;
            }

            EnglishText = SelectItem.OralResult;
            UpdateSplitWord(currentItem.ContentExt);
        }

        /// <summary>
        /// ContentExt has the form "parts*audio1|audio2". In the parts, '#' ends a segment and adds
        /// a "·" label, '/' and ' ' end it and add themselves, '&amp;' ends it silently, and
        /// brackets keep their text as one segment. Each non-empty segment takes the next audio.
        /// For example, "ba#na#na*b.mp3|n.mp3" gives "ba" with b.mp3, then "·", then "na" with
        /// n.mp3, then "·", then "na" again with n.mp3, because GetLabelAudio falls back to the
        /// last file.
        /// </summary>
        void UpdateSplitWord(string splitString)
        {
            // Cleared before the range check, so an out-of-range index leaves an empty row.
            ContentViewText.Children.Clear();
            _splits.Clear();
            if (_currentIndex < 0 || _currentIndex > MissionResources.Count - 1)
            {
                //切换比较快，可能产生此问题
                return;
            }
            var splits = splitString?.Split('*');
            string[] sounds;
            int audioIndex;
            //无*号，表示不需要分开发音
            if (!string.IsNullOrEmpty(splitString) && splits != null && splits.Length == 2 && !string.IsNullOrEmpty(splits[0]))
            {
                // An empty audio part splits to a single empty string, so the labels get no audio
                // and no play button.
                sounds = splits[1].Split('|');
                audioIndex = 0;
                var str = string.Empty;
                for (int i = 0; i < splits[0].Length; i++)
                {
                    var s = splits[0][i];
                    if (s == '#')
                    {
                        if (AddLabel(str, GetLabelAudio(sounds, audioIndex)))
                            audioIndex++;
                        AddLabel("·");
                        str = string.Empty;
                    }
                    else if (s == '/')
                    {
                        if (AddLabel(str, GetLabelAudio(sounds, audioIndex)))
                            audioIndex++;
                        AddLabel("/");
                        str = string.Empty;
                    }
                    else if (s == ' ')
                    {
                        if (AddLabel(str, GetLabelAudio(sounds, audioIndex)))
                            audioIndex++;
                        AddLabel(" ");
                        str = string.Empty;
                    }
                    else if (s == '(')
                    {
                        if (AddLabel(str, GetLabelAudio(sounds, audioIndex)))
                            audioIndex++;
                        // Flushes the pending text and starts a new segment with "(", so the
                        // bracket stays attached to the letters that follow it.
                        str = "(";
                    }
                    else if (s == ')')
                    {
                        // The closing bracket is appended before flushing, so "(e)" becomes one
                        // label.
                        str += ")";
                        if (AddLabel(str, GetLabelAudio(sounds, audioIndex)))
                            audioIndex++;
                        str = string.Empty;
                    }
                    else if (s == '&')
                    {
                        if (AddLabel(str, GetLabelAudio(sounds, audioIndex)))
                            audioIndex++;
                        str = string.Empty;
                    }
                    else
                    {
                        str += s;
                    }
                }
                // Final flush of the trailing segment; its return value is not needed because no
                // later segment uses audioIndex.
                AddLabel(str, GetLabelAudio(sounds, audioIndex));
            }
            else
            {
                //无拼读单词时
                var res = MissionResources[_currentIndex];
                AddLabel(res.Content, res.Audio);
            }
        }

        /// <summary>
        /// The array is never empty, because Split returns at least one element, so Last() is safe;
        /// when there are more segments than files, every extra segment reuses the last file.
        /// </summary>
        string GetLabelAudio(string[] audios, int index)
        {
            if (audios.Length > index)
            {
                return audios[index];
            }
            return audios.Last();
        }

        /// <summary>
        /// Returns false for empty text, so callers advance audioIndex only for labels that were
        /// actually added. A label with audio gets a tap recognizer and a play button stacked
        /// beneath it. Separators get neither.
        /// </summary>
        private bool AddLabel(string text, string audio = null)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            var labelItem = new Label()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                FormattedText = text.UpdateWordText(),
                TextColor = Color.Black,
                LineBreakMode = LineBreakMode.NoWrap,
                FontSize = (Device.Idiom == TargetIdiom.Phone ? 28 : 40),
                Margin = new Thickness(0),
                HorizontalTextAlignment = TextAlignment.Center,
            };

            if (!string.IsNullOrEmpty(audio))
            {
                TapGestureRecognizer recognizer = new TapGestureRecognizer();
                recognizer.Tapped += Recognizer_Tapped;
                labelItem.GestureRecognizers.Add(recognizer);
                var audioBtn = new Shared.Control.AnimateImageButton()
                {
                    Aspect = Aspect.AspectFit,
                    WidthRequest = 45,
                    HeightRequest = 38,
                    Margin = new Thickness(0, 10, 0, 0),
                    Source = "wkAudioRed.png",
                    PressImageSource = "wkAudioBlue.png",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start,
                    Command = ImageTapCommand,
                    CommandParameter = labelItem
                };
                var stackView = new StackLayout() { VerticalOptions = LayoutOptions.Start };
                stackView.Children.Add(labelItem);
                stackView.Children.Add(audioBtn);
                stackView.Margin = new Thickness(0);
                stackView.Padding = 0;
                stackView.Spacing = 0;
                ContentViewText.Children.Add(stackView);
            }
            else
            {
                ContentViewText.Children.Add(labelItem);
            }
            _splits.Add(labelItem, audio);
            return true;
        }

        public ICommand ImageTapCommand => new FreshAwaitCommand((obj, tcs) => {
            // The result is set before playback, so the awaiting command completes at once
            // regardless of what follows.
            tcs.SetResult(true);
            try
            {
                if (SelectItem.IsRecording)
                {
                    ToastManager.ShowError("请先停止录音");
                    return;
                }
                // A label that is no longer in _splits, such as one from a row that has since been
                // rebuilt, is ignored.
                var img = obj as Label;
                if (!_splits.ContainsKey(img))
                {
                    return;
                }
                // Clears the current record's IsPlaying flag before the part audio starts.
                SelectItem.IsPlaying = false;
                AudioPlayerManager.PlayLocalAudio(ResourcePath + _splits[img]);
            }
            catch
            {
            }
        });
        /// <summary>
        /// Same lookup and playback as ImageTapCommand, for taps on the label text rather than on
        /// its button.
        /// </summary>
        void Recognizer_Tapped(object sender, EventArgs e)
        {
            if (SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                return;
            }
            var img = sender as Label;
            if (!_splits.ContainsKey(img))
            {
                return;
            }
            SelectItem.IsPlaying = false;
            AudioPlayerManager.PlayLocalAudio(ResourcePath + _splits[img]);
        }

        /// <summary>
        /// Moves back one word like PreviousTitleCommand, but refuses with a toast while recording.
        /// </summary>
        void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            if (SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                return;
            }
            SelectItem.IsPlaying = false;
            // The index is changed through SelectedIndex and only within bounds here. RefreshData relies on _currentIndex
            // staying within MissionResources.
            if (_currentIndex > 0)
            {
                SelectedIndex = IndexList[_currentIndex - 1];
            }
        }

        /// <summary>
        /// Moves forward one word, but refuses with a toast while recording.
        /// </summary>
        void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            if (SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                return;
            }
            SelectItem.IsPlaying = false;
            if (_currentIndex < IndexList.Count - 1)
            {
                SelectedIndex = IndexList[_currentIndex + 1];
            }
        }

        /// <summary>
        /// Plays the whole word's audio. The first play of a resource adds it to ReadItems, and the
        /// Contains check keeps ReadItems free of duplicates, which IsComplete's count comparison
        /// depends on.
        /// </summary>
        public ICommand PlayCommand => new Command(() => {
            if (_currentIndex < 0 || _currentIndex > MissionResources.Count - 1)
            {
                return;
            }

            if (SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                return;
            }
            SelectItem.IsPlaying = false;
            var source = MissionResources[_currentIndex];
            AudioPlayerManager.PlayLocalAudio(ResourcePath + source.Audio);
            if (!ReadItems.Contains(source.Id))
            {
                ReadItems.Add(source.Id);
                // Re-lays out the page after a resource is first marked read.
                UpdateChildrenLayout();
            }
        });

        /// <summary>
        /// Cancelling the list's own selection change keeps the user on the word being recorded;
        /// the other navigation paths make the same check themselves.
        /// </summary>
        private void _indexList_SelectionChanging(object sender, ItemSelectionChangingEventArgs e)
        {
            if (SelectItem!=null && SelectItem.IsRecording)
            {
                ToastManager.ShowError("请先停止录音");
                e.Cancel = true;
            }
        }
    }
}
