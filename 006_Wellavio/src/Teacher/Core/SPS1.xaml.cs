/*
 * A preview page that steps through mission resources one at a time, showing each item's content
 * and translation, and counts an item as read once its audio is played or its video is requested.
 * Init builds one numbered entry per resource and selects the first on the main thread. Setting
 * SelectedIndex updates the check mark on the previous entry, syncs _currentIndex and reloads the
 * shown text. Previous and next commands move the selection by one within bounds. Tapping audio
 * queues every split audio path, and the PlaybackEnded handler, subscribed in the constructor and
 * removed in Unload, plays them back to back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using Xamarin.Forms;
using FFImageLoading.Forms;
using Syncfusion.ListView.XForms;

using Wellavio.Shared.Model;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public partial class SPS1 : PreviewTaskTemplateBase
    {
        /// <summary>
        /// Holds the audio paths still to play for the current item. It is cleared when the item
        /// changes or audio is tapped again, and Current_PlaybackEnded takes paths from it one at a
        /// time.
        /// </summary>
        private Queue<string> _playList = new Queue<string>();

        /// <summary>
        /// Receives the current item's Video value when the video control is tapped. Unload resets
        /// it to null.
        /// </summary>
        private Action<string> _askPlayingVideo = null;
        public Action<string> AskPlayingVideo
        {
            get
            {
                return _askPlayingVideo;
            }
            set
            {
                if (object.Equals(AskPlayingVideo, value))
                {
                    return;
                }
                _askPlayingVideo = value;
                OnPropertyChanged("AskPlayingVideo");
            }
        }

        public override bool IsComplete
        {
            get
            {
                // Counts distinct read ids, because both tap handlers add an id only if it is
                // absent. For example, 5 resources need 5 different ids.
                return ReadItems.Count == MissionResources.Count;
            }
        }

        public override string CompleteRules
        {
            get
            {
                return "收听每句话音频或观看讲解视频";
            }
        }

        public SPS1()
        {
            InitializeComponent();
            BindingContext = this;

            AudioPlayerManager.Current.PlaybackEnded += Current_PlaybackEnded;
        }

        public override void Init()
        {
            base.Init();

            if (MissionResources.Count > 0)
            {
                List<SelectableListItem> indexList = new List<SelectableListItem>();
                // Labels start at 1, so 3 resources give "1", "2" and "3". The entry's position in
                // IndexList still equals the resource's index in MissionResources.
                for (int i = 1; i <= MissionResources.Count; i++)
                {
                    indexList.Add(new SelectableListItem() { Id = i, Content = i.ToString() });
                }    
                
                IndexList = indexList;

                Device.BeginInvokeOnMainThread(() =>
                {
                    SelectedIndex = IndexList[0];
                });
            }
        }

        public override void Unload()
        {
            base.Unload();

            AudioPlayerManager.Current.PlaybackEnded -= Current_PlaybackEnded;

            AskPlayingVideo = null;
        }

        private List<SelectableListItem> _indexItems = new List<SelectableListItem>();
        public List<SelectableListItem> IndexList
        {
            get
            {
                return _indexItems;
            }
            set
            {
                if (object.Equals(IndexList, value))
                {
                    return;
                }
                _indexItems = value;
                // The command getters build a new command on each read, so these notifications
                // make bindings fetch them again.
                OnPropertyChanged("PreviousTitleCommand");
                OnPropertyChanged("NextTitleCommand");
                OnPropertyChanged("IndexList");
            }
        }

        private int _currentIndex;

        SelectableListItem _selectedIndex = null;
        /// <summary>
        /// Remembers the previously selected entry so its highlight and check mark can be updated
        /// when the selection moves.
        /// </summary>
        SelectableListItem _oldIndex = null;
        public SelectableListItem SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (object.Equals(_selectedIndex, value))
                {
                    return;
                }
                _selectedIndex = value;
                OnSelectedIndexChanged();
                OnPropertyChanged("SelectedIndex");
            }
        }

        void OnSelectedIndexChanged()
        {
            if (_oldIndex != null)
            {
                _oldIndex.IsSelected = false;
                // Maps the old entry back to its resource by position in IndexList.
                int oldIndex = IndexList.IndexOf(_oldIndex);

                PreviewMissionResource oldSentence = MissionResources[oldIndex];
                // The check mark shows whether that resource's id is in ReadItems.
                if (ReadItems.Contains(oldSentence.Id))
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
                // _currentIndex is what the commands and tap handlers use to find the current
                // resource.
                _currentIndex = IndexList.IndexOf(SelectedIndex);
                RefreshData();
            }

            _oldIndex = SelectedIndex;

            // Centres the newly selected entry in the list, with animation.
            Device.BeginInvokeOnMainThread(() =>
            {
                _indexList.ScrollTo(SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
            });
        }

        public ICommand PreviousTitleCommand
        {
            get
            {
                // The task completes even when nothing moves. For example, at index 0 the command
                // does nothing but still sets its result.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    if (_currentIndex > 0)
                    {
                        SelectedIndex = IndexList[_currentIndex - 1];
                    }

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
                    // With 4 entries, index 3 is the last one and stops further moves.
                    if (_currentIndex < (IndexList.Count - 1))
                    {
                        SelectedIndex = IndexList[_currentIndex + 1];
                    }

                    tcs.SetResult(true);
                });
            }
        }

        void RefreshData()
        {
            // Drops the queued paths of the previous item so none of them play after switching.
            _playList.Clear();
            AudioPlayerManager.StopMediaPlaying(false);

            PreviewMissionResource item = MissionResources[_currentIndex];
            this._english.Text = item.Content;
            this._translate.Text = item.Translation;

            // The video button shows only when the item has a Video value.
            if (string.IsNullOrEmpty(item.Video))
            {
                this._videoBtn.IsVisible = false;
            }    
            else
            {
                this._videoBtn.IsVisible = true;
            }    
        }

        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            PreviewMissionResource item = MissionResources[_currentIndex];

            _playList.Clear();

            // A null Audio value yields no paths. Two names joined by MultiAudioSplitter give two
            // paths, and each is prefixed with ResourcePath.
            string[] audios = (item.Audio ?? string.Empty).Split(PreviewTaskTemplateBase.MultiAudioSplitter, StringSplitOptions.RemoveEmptyEntries);
            foreach (string audio in audios)
            {
                _playList.Enqueue(this.ResourcePath + audio);
            }
            if (_playList.Count > 0)
            {
                // Only the first path plays here. Current_PlaybackEnded plays the rest in order.
                AudioPlayerManager.PlayLocalAudio(_playList.Dequeue(), false, false, false, false);
            }

            // The item counts as read on tap, even when it has no audio paths.
            if (!ReadItems.Contains(item.Id))
            {
                ReadItems.Add(item.Id);
            }
        }

        void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            PreviewMissionResource item = MissionResources[_currentIndex];

            // The item is marked read even if no callback is set.
            AskPlayingVideo?.Invoke(item.Video);

            if (!ReadItems.Contains(item.Id))
            {
                ReadItems.Add(item.Id);
            }
        }

        void Current_PlaybackEnded(object sender, EventArgs e)
        {
            if (_playList.Count > 0)
            {
                // The queue is checked again on the main thread because it may be cleared, for
                // example by RefreshData, before this code runs.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (_playList.Count > 0)
                    {
                        AudioPlayerManager.PlayLocalAudio(_playList.Dequeue(), false, false, false, false);
                    }
                });
            }
        }

        void _indexList_SelectionChanging(object sender, ItemSelectionChangingEventArgs e)
        {
        }
    }
}
