/*
 * Shows a task's mission resources one at a time, picked from a numbered list, and tracks which
 * audio clips the user has played in order to decide completion. Init builds one list entry per
 * resource and selects the first on the main thread. Every selection change, from list taps or the
 * previous/next commands, goes through SelectedIndex: it marks the previous entry, then
 * RefreshData loads the chosen resource and any extension row the database holds for it. The two
 * play commands record played ids, which IsComplete and the check marks compare against the
 * resource counts.
 */
using Wellavio.Shared;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SPO1 : PreviewTaskTemplateBase
    {

        //当前显示对象
        PreviewMissionResourceExt CurrentMissionItemExt = new PreviewMissionResourceExt();
        PreviewMissionResource CurrentPreviewMissionResource = new PreviewMissionResource();

        //播放队列
        Queue<string> _playList = new Queue<string>();

        private int _currentIndex;
        List<SelectableListItem> indexList = new List<SelectableListItem>();
        public List<SelectableListItem> IndexList
        {
            get
            {
                return indexList;
            }
            set
            {
                if (Equals(IndexList, value))
                {
                    return;
                }
                indexList = value;
                this.OnPropertyChanged(nameof(PreviousTitleCommand));
                this.OnPropertyChanged(nameof(NextTitleCommand));
                this.OnPropertyChanged(nameof(IndexList));
            }
        }

        /// <summary>
        /// Ids of extension rows met while browsing; it grows only as pages with an extension are
        /// shown, so IsComplete's extension check covers only extensions already displayed.
        /// </summary>
        List<int> ResourceExtlist = new List<int>();

        SelectableListItem _selectedIndex;
        SelectableListItem _oldIndex;
        public SelectableListItem SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (Equals(_selectedIndex, value))
                {
                    return;
                }

                _selectedIndex = value;
                OnSelectedIndexChanged();
                this.OnPropertyChanged(nameof(SelectedIndex));
            }
        }
        OralEvaluationRecordDisplayItem _selectItem;
        public OralEvaluationRecordDisplayItem SelectItem
        {
            get
            {
                return _selectItem;
            }
            private set
            {
                if (Equals(_selectItem, value))
                {
                    return;
                }
                _selectItem = value;

                this.OnPropertyChanged(nameof(SelectItem));
            }
        }
        public override string CompleteRules { get => "收听每句话音频"; }
        /// <summary>
        /// Ids of extension and resource audio the user has played, filled by WordPlayCommand and
        /// KeyPlayCommand without duplicates.
        /// </summary>
        List<int> ResourceExtReadItems = new List<int>();
        List<int> MissionResourceReadItems = new List<int>();
        /// <summary>
        /// With 3 resources all played, and 1 extension seen and played, both counts match and this
        /// is true.
        /// </summary>
        public override bool IsComplete => MissionResourceReadItems.Count == this.MissionResources.Count && ResourceExtReadItems.Count == this.ResourceExtlist.Count;
        public SPO1()
        {
            InitializeComponent();
            this.BindingContext = this;
        }
        public override async void Init()
        {
            base.Init();
            if (this.MissionResources.Count > 0)
            {
                var list = new List<SelectableListItem>();
                // Ids and labels run from 1 to Count, so entry i maps to MissionResources[i - 1]
                // through its list position.
                for (int i = 1; i <= this.MissionResources.Count; i++)
                {
                    list.Add(new SelectableListItem() { Id = i, Content = i.ToString() });
                }
                IndexList = list;
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Setting the property runs OnSelectedIndexChanged, which loads the first
                    // resource.
                    SelectedIndex = IndexList[0];
                });
            }
           
        }

        private void OnSelectedIndexChanged()
        {
            // This runs before RefreshData, so CurrentPreviewMissionResource and
            // CurrentMissionItemExt still describe the page being left when its check mark is
            // decided.
            if (this._oldIndex != null)
            {
                this._oldIndex.IsSelected = false;
                // Checked when the resource audio was played and either no extension has been seen
                // yet or the current extension's audio was played too.
                if (MissionResourceReadItems.Contains(CurrentPreviewMissionResource.Id) && (ResourceExtlist.Count == 0 || ResourceExtReadItems.Contains(CurrentMissionItemExt.Id)))
                {
                    this._oldIndex.Checked = true;
                }
                else
                {
                    this._oldIndex.Checked = false;
                }
            }
            if (this.MissionResources.Count > 0)
            {
                this.SelectedIndex.IsSelected = true;
                // Position lookup by item, so selecting the entry with Id 3 gives index 2 and
                // MissionResources[2].
                this._currentIndex = this.IndexList.IndexOf(this.SelectedIndex);
                RefreshData();
            }
            this._oldIndex = this.SelectedIndex;

            // Scrolling is posted to the main thread so the list centres the new entry after the
            // selection change.
            Device.BeginInvokeOnMainThread(() =>
            {
                this._indexList.ScrollTo(this.SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
            });
           
        }
        private void RefreshData()
        {
            // Stops the previous page's audio before its content is replaced.
            AudioPlayerManager.StopMediaPlaying(false);
            CurrentPreviewMissionResource = this.MissionResources[_currentIndex];
            _Key.FormattedText = CommonConstant.UpdateWordText(CurrentPreviewMissionResource.Content);

            var teacherRepository = DbHelper.DB as TeacherDbHelper;
            // Waits synchronously for the database query on the calling thread.
            var ResExt = teacherRepository.GetUnitTaskResourceExt(CurrentPreviewMissionResource.Id).Result;
            // With an extension, the resource text moves right with a smaller font and the image,
            // dash and word play button appear in row 3.
            if (ResExt != null && ResExt.Count > 0)
            {
                CurrentMissionItemExt = ResExt[0];
                _wordImageBorder.IsVisible = true;
                _midLabel.IsVisible = true;
                wordImage.IsVisible = true;
                _wordPlayButton.IsVisible = true;

                this._Key.HorizontalOptions = LayoutOptions.End;
                this._midLabel.Text = "—";
                this.wordImage.Source = ResourcePath + CurrentMissionItemExt.Content2;
                this._word.FormattedText = CommonConstant.UpdateWordText(CurrentMissionItemExt.Content1);
                this._grid.SetValue(Grid.RowProperty, 3);
                this._grid.ClearValue(Grid.RowSpanProperty);
                this._Key.FontSize = 28;
                this._keyPlayButton.Margin = new Thickness(0,0,-20,0);
                this._keyPlayButton.WidthRequest = 50;
                this._keyPlayButton.HeightRequest = 44;
                // Records each extension only once, whatever the number of visits.
                if (!ResourceExtlist.Contains(CurrentMissionItemExt.Id))
                    ResourceExtlist.Add(CurrentMissionItemExt.Id);

            }
            else
            {
                _wordImageBorder.IsVisible = false;
                _midLabel.IsVisible = false;
                wordImage.IsVisible = false;
                _wordPlayButton.IsVisible = false;

                // Without an extension, the grid spans rows 2 and 3 and the resource text is
                // centred, larger, with a bigger play button.
                this._grid.SetValue(Grid.RowProperty, 2);
                this._grid.SetValue(Grid.RowSpanProperty, 2);
                this._Key.HorizontalOptions = LayoutOptions.Center;
                this._Key.FontSize = 45;
                this._keyPlayButton.Margin = new Thickness();
                this._keyPlayButton.WidthRequest = 60;
                this._keyPlayButton.HeightRequest = 54;
            }
        }
        public override void Unload()
        {
            base.Unload();
            
        }
        public ICommand PreviousTitleCommand => new Wellavio.Shared.Core.FreshAwaitCommand((obj, tcs) =>
        {
            // At the first entry nothing changes; the awaited result is still set so the command
            // completes.
            if (this._currentIndex > 0)
            {
                this.SelectedIndex = this.IndexList[_currentIndex - 1];
            }
            tcs.SetResult(true);
        });
        public ICommand NextTitleCommand => new Wellavio.Shared.Core.FreshAwaitCommand((obj, tcs) =>
        {
            // Stops at the last entry of IndexList.
            if (this._currentIndex < this.IndexList.Count - 1)
            {
                this.SelectedIndex = this.IndexList[_currentIndex + 1];
            }
            tcs.SetResult(true);
        });

        public ICommand KeyPlayCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Plays the resource's audio from ResourcePath and records its id as played
                    // for IsComplete and the check mark.
                    AudioPlayerManager.PlayLocalAudio(ResourcePath + this.CurrentPreviewMissionResource.Audio, false, false, false, false);
                    if (!MissionResourceReadItems.Contains(CurrentPreviewMissionResource.Id))
                    {
                        MissionResourceReadItems.Add(CurrentPreviewMissionResource.Id);
                    }
                });
            }
        }

        public ICommand WordPlayCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Plays the extension's audio and records its id, which the Checked test in
                    // OnSelectedIndexChanged reads.
                    AudioPlayerManager.PlayLocalAudio(ResourcePath + this.CurrentMissionItemExt.Audio, false, false, false, false);
                    if (!ResourceExtReadItems.Contains(CurrentMissionItemExt.Id))
                    {
                        ResourceExtReadItems.Add(CurrentMissionItemExt.Id);
                    }
                });
            }
        } 

    }
}
