/*
 * Loads one homework's spoken-practice items from the REST service, turns them into display items,
 * and lets the user step through them by number while each item's audio plays. Navigation passes a
 * key/value pair, which Prepare stores as either a template id or an answer id. Initialize then
 * starts the load, and the load decides which of the two ids goes into the request. After loading,
 * a numbered IndexList is built with one entry per display item. Selecting an entry, directly or
 * through PreCommand/NextCommand (both wrap around), marks that entry, picks the item at the same
 * position and, through SelectedItem's setter, starts or stops audio, while the
 * IAudioPlayingListener callbacks keep IsPlayingAudio in step with the audio service.
 */
namespace Wellavio.Teacher.Core
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using Newtonsoft.Json;
    using Wellavio.Shared;
    using Wellavio.Shared.Core;
    using Wellavio.Shared.Interface;
    using Wellavio.Shared.Model;
    using Wellavio.Shared.Service;
    using Xamarin.Forms;
    using HomeworkTalkieTitleItem = Wellavio.Shared.Model.HomeworkTalkieTitleItem;
    using RestService = Wellavio.Shared.RestService;

    /// <summary>
    ///     对讲机题目界面 ViewModel
    /// </summary>
    public class SuperTalkieViewModel : NavigateViewModelBase<KeyValuePair<string, int>>, IAudioPlayingListener
    {
        /// <summary>
        ///     播放音频时的延时
        /// </summary>
        public const int AUDIO_PLAYING_DELAY = 500; //ms

        /// <summary>
        ///     录音ID的前缀
        /// </summary>
        private const string RECORDING_ID_PREFIX = "_";

        /// <summary>
        ///     答案UID（卷子的UID）
        /// </summary>
        private int _uid = -1;

        /// <summary>
        ///     试卷模板ID
        /// </summary>
        private int _mid = -1;

        #region Data

        /// <summary>
        ///     题目列表
        /// </summary>
        private List<TalkieHomeworkDisplayItem> _titleItems;

        /// <summary>
        ///     选择的对象
        /// </summary>
        private TalkieHomeworkDisplayItem _selectedItem = new TalkieHomeworkDisplayItem(null, -1);

        /// <summary>
        ///     上一次选择的应变
        /// </summary>
        private SelectableListItem _oldIndex;

        /// <summary>
        ///     选择的应变
        /// </summary>
        private SelectableListItem _selectedIndex;

        /// <summary>
        ///     应变列表
        /// </summary>
        private List<SelectableListItem> _indexList = new List<SelectableListItem>();

        /// <summary>
        ///     正在加载的标记
        /// </summary>
        private bool _isLoading;

        /// <summary>
        ///     正在播放音频的标记
        /// </summary>
        private bool _isPlayingAudio;
        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="SuperTalkieViewModel" /> class.
        /// </summary>
        public SuperTalkieViewModel(IMvxNavigationService service) : base(service)
        {
        }

        #region Overrides of NavigateViewModelBase

        /// <inheritdoc />
        public override void Prepare(KeyValuePair<string, int> parameter)
        {
            // Only the exact key "mid" selects the template id. Any other key is stored as the
            // answer uid, so after one call exactly one of the two fields leaves its -1 default.
            if (parameter.Key.Equals("mid"))
            {
                this._mid = parameter.Value;
            }
            else
            {
                this._uid = parameter.Value;
            }
        }

        /// <inheritdoc />
        public override Task Initialize()
        {
            // LoadData is async void and is not awaited, so Initialize returns before the data
            // arrives. The view sees the results only through the IsLoading, TitleItems and
            // IndexList change notifications.
            this.LoadData();

            return base.Initialize();
        }

        private async void LoadData()
        {
            this.IsLoading = true;

            RequestResult result;
            // The template id wins when it is set. It stays -1 only if Prepare received a key
            // other than "mid", in which case the answer uid is sent, even if that is still -1.
            if (this._mid != -1)
            {
                result = await RestService.SendRequest(
                             new Dictionary<string, string> {{"mid", this._mid.ToString()}}, "super_talkie",
                             "homework_resource");
            }
            else
            {
                result = await RestService.SendRequest(
                             new Dictionary<string, string> {{"uid", this._uid.ToString()}}, "super_talkie",
                             "homework_resource");
            }

            // On any non-success code, the response data is shown as the alert text and the page
            // closes. IsLoading is not reset on this path.
            if (result.Code != RequestResultCode.Success)
            {
                await this.DisplayAlert("错误", result.Data.ToString(), "确定");
                await this.Close();
                return;
            }

            // Each server record is one resource. A question with both an image and an audio part
            // arrives as two consecutive records sharing a TitleId, and the
            // ImageWithAudioAndRecord case below merges them.
            var titleList = JsonConvert.DeserializeObject<List<HomeworkTalkieTitleItem>>(result.Data.ToString());
            var titleItems = new List<TalkieHomeworkDisplayItem>();
            var orderNum = 0;
            // orderNum advances once for every record read, including records that are dropped or
            // merged, so Order values can have gaps. For example, records [audio, image, audio of
            // same TitleId] give orders 0 and 2, because the image case adds one more. Positions
            // in TitleItems stay 0, 1, ... regardless.
            for (var i = 0; i < titleList.Count; i++ , orderNum++)
            {
                var titleItem01 = titleList[i];
                TalkieHomeworkDisplayItem displayItem;
                switch (titleItem01.DisplayType)
                {
                    case TalkieTitleDisplayType.DisplayOnly:
                    case TalkieTitleDisplayType.NeedRecord:

                        // Items of these two types are dropped unless they are audio and have both
                        // Content (the displayed text) and Description (the audio source). A
                        // record with a DisplayType not listed in this switch is also dropped.
                        if (titleItem01.Form != TalkieResourceType.Audio || string.IsNullOrEmpty(titleItem01.Content)
                            || string.IsNullOrEmpty(titleItem01.Description))
                        {
                            break;
                        }

                        // The string converts implicitly to a FormattedString holding the content
                        // text as a span.
                        var oralEvalText = (FormattedString) titleItem01.Content;

                        // The recording id joins the prefix, the logged-in user's id and the
                        // resource id. For example, user 7 and resource 42 give "_7_42".
                        titleItems.Add(
                            new TalkieHomeworkDisplayItem(RECORDING_ID_PREFIX + LoginInfo.Current.Id + "_" + titleItem01.Id, orderNum)
                                {
                                    ResId = titleItem01.Id.ToString(),
                                    Content = titleItem01.Content,
                                    Audio = titleItem01.Description,
                                    OralEvalResult = oralEvalText,
                                    OriType = titleItem01.TitleType
                                });
                        break;

                    case TalkieTitleDisplayType.ImageWithRecord:
                        // Without caption text, a default caption is used. This means the
                        // converted string always has text, and Spans[0] below has a span to
                        // style.
                        var imageCaption = (FormattedString) (string.IsNullOrEmpty(titleItem01.Content) ? "看图说话" : titleItem01.Content);

                        // The caption font is 25 on tablets and 20 on every other idiom.
                        imageCaption.Spans[0].FontSize = new OnIdiom<double> {Default = 20.0, Tablet = 25.0};

                        titleItems.Add(
                            new TalkieHomeworkDisplayItem(RECORDING_ID_PREFIX + LoginInfo.Current.Id + "_" + titleItem01.Id, orderNum)
                                {
                                    ResId = titleItem01.Id.ToString(),
                                    Image = titleItem01.Description,
                                    OralEvalResult = imageCaption,
                                    OriType = titleItem01.TitleType
                                });
                        break;

                    // 看图听音频并描述
                    case TalkieTitleDisplayType.ImageWithAudioAndRecord:

                        // This case bumps orderNum once more before use, so the item's Order is
                        // one above the position of its image record.
                        orderNum++;
                        displayItem = new TalkieHomeworkDisplayItem(
                                     RECORDING_ID_PREFIX + LoginInfo.Current.Id + "_" + titleItem01.Id,
                                     orderNum)
                                     {
                                         Image = titleItem01.Description
                                     };

                        // The next record is merged only when it exists, shares this TitleId and
                        // is audio. Otherwise the item keeps only its image: Content, Audio and
                        // ResId stay null, and IsOralEvalable keeps its default of true.
                        if (titleList.Count > i + 1)
                        {
                            var titleItem02 = titleList[i + 1];
                            if (titleItem02.TitleId == titleItem01.TitleId
                                && titleItem02.Form == TalkieResourceType.Audio)
                            {
                                displayItem.Audio = titleItem02.Description;
                                displayItem.Content = titleItem02.Content;
                                displayItem.OralEvalResult = (FormattedString) titleItem02.Content;
                                displayItem.ResId = titleItem02.Id.ToString();
                                displayItem.IsOralEvalable = true;
                                displayItem.OriType = titleItem02.TitleType;
                                // Advancing i consumes the merged audio record. Together with the
                                // loop increment, this moves past both records so the audio one is
                                // not processed on its own.
                                i++;
                            }
                        }

                        titleItems.Add(displayItem);
                        break;
                }
            }

            // Assigned only after the whole list is built, so bindings get one notification with
            // the complete list.
            this.TitleItems = titleItems;

            this.IsLoading = false;

            // With no items, IndexList stays empty and nothing is selected, so PreCommand and
            // NextCommand return at once.
            if (titleItems.Count > 0)
            {
                var si = new List<SelectableListItem>();
                // Entries are labelled from 1 for display. The entry at list position p stands for
                // TitleItems[p], which OnSelectedIndexChanged relies on when it maps one list to
                // the other.
                for (var i = 1; i <= titleItems.Count; i++)
                {
                    si.Add(new SelectableListItem { Id = i, Content = i.ToString() });
                }

                this.IndexList = si;

                // Setting the first entry runs OnSelectedIndexChanged, which selects the first
                // item and may start its audio.
                this.SelectedIndex = this.IndexList[0];
            }
        }

        #endregion

        /// <summary>
        ///     Gets or sets the title items.
        /// </summary>
        public List<TalkieHomeworkDisplayItem> TitleItems
        {
            get { return this._titleItems; }
            set
            {
                // Lists are compared with object.Equals, so assigning any new list instance always
                // notifies.
                if (object.Equals(this.TitleItems, value))
                {
                    return;
                }

                this._titleItems = value;


                this.RaisePropertyChanged(PropertyChangedEventArgsCache.TitleItems);
            }
        }

        /// <summary>
        ///     Gets or sets the selected item.
        /// </summary>
        public TalkieHomeworkDisplayItem SelectedItem
        {
            get { return this._selectedItem; }
            set
            {
                if (object.Equals(this._selectedItem, value))
                {
                    return;
                }

                this._selectedItem = value;

                // OnSelectedItemChanged is async void, so playback may start after the
                // SelectedItem notification below has already been raised.
                this.OnSelectedItemChanged();

                this.RaisePropertyChanged(PropertyChangedEventArgsCache.SelectedItem);
            }
        }

        /// <summary>
        ///     Gets or sets the selected index.
        /// </summary>
        public SelectableListItem SelectedIndex
        {
            get { return this._selectedIndex; }
            set
            {
                if (object.Equals(this._selectedIndex, value))
                {
                    return;
                }

                this._selectedIndex = value;

                // The command properties build a new command on every get. Raising their names
                // makes bindings fetch fresh command objects after the selection moves.
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.PreCommand);
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.NextCommand);

                // This must run after _selectedIndex is stored, because it reads SelectedIndex and
                // unmarks the entry held in _oldIndex.
                this.OnSelectedIndexChanged();

                this.RaisePropertyChanged(PropertyChangedEventArgsCache.SelectedIndex);
            }
        }

        /// <summary>
        ///     Gets or sets the index list.
        /// </summary>
        public List<SelectableListItem> IndexList
        {
            get { return this._indexList; }
            set
            {
                if (object.Equals(this.IndexList, value))
                {
                    return;
                }

                this._indexList = value;

                // Replacing the list changes what the wrap-around in PreCommand and NextCommand
                // works over, so both command bindings are refreshed.
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.PreCommand);
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.NextCommand);
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.IndexList);
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether is loading.
        /// </summary>
        public bool IsLoading
        {
            get { return this._isLoading; }
            set
            {
                if (this._isLoading == value)
                {
                    return;
                }

                this._isLoading = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.IsLoading);
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether is playing audio.
        /// </summary>
        public bool IsPlayingAudio
        {
            get { return this._isPlayingAudio; }
            set
            {
                if (this._isPlayingAudio == value)
                {
                    return;
                }

                this._isPlayingAudio = value;
                this.RaisePropertyChanged(PropertyChangedEventArgsCache.IsPlayingAudio);
            }
        }

        /// <summary>
        ///     Gets the closed command.
        /// </summary>
        public ICommand ClosedCommand =>
            new MvxAsyncCommand(
                async () =>
                    {
                        // Stops playback before closing so audio does not keep running after the
                        // page is gone.
                        DependencyService.Get<IMessagingManager>().StopAudio();

                        await this.Close();
                    });

        /// <summary>
        ///     Gets the play audio command.
        /// </summary>
        public ICommand PlayAudioCommand =>
            new MvxAsyncCommand(
                async () =>
                    {
                        // Taps are ignored while loading, when SelectedItem may still be the
                        // placeholder with no audio.
                        if (this.IsLoading)
                        {
                            return;
                        }

                        // Acts as a toggle. IsPlayingAudio is set only by the listener callbacks,
                        // so it follows the state the audio service reports rather than the tap
                        // itself.
                        if (this.IsPlayingAudio)
                        {
                            DependencyService.Get<IMessagingManager>().StopAudio();
                        }
                        else
                        {
                            await Task.Delay(AUDIO_PLAYING_DELAY); // bugfix ios pause problem

                            // The view model passes itself as listener, so OnPrepared, OnStop and
                            // OnError update IsPlayingAudio for this playback. ResId is handed to
                            // the audio service with the source.
                            DependencyService.Get<IMessagingManager>()
                                             .PlayAudio(this.SelectedItem.Audio, this, this.SelectedItem.ResId);
                        }
                    });

        /// <summary>
        ///     Gets the pre command.
        /// </summary>
        public ICommand PreCommand =>
            new MvxAsyncCommand(
                () =>
                    {
                        // Guards IndexOf and the indexer below against an empty list.
                        if (this.IndexList.Count == 0)
                        {
                            return Task.CompletedTask;
                        }

                        // From the first entry, curIdx becomes -1 and wraps to the last entry;
                        // with 5 entries, position 0 goes to 4. If the selection is not in the
                        // list, IndexOf gives -1, curIdx is -2, and it also wraps to the last
                        // entry.
                        var curIdx = this.IndexList.IndexOf(this.SelectedIndex) - 1;
                        if (curIdx < 0)
                        {
                            curIdx = this.IndexList.Count - 1;
                        }

                        this.SelectedIndex = this.IndexList[curIdx];

                        return Task.CompletedTask;
                    });

        /// <summary>
        ///     Gets the next command.
        /// </summary>
        public ICommand NextCommand =>
            new MvxAsyncCommand(
                () =>
                    {
                        if (this.IndexList.Count == 0)
                        {
                            return Task.CompletedTask;
                        }

                        // From the last entry of 5 (position 4), curIdx becomes 5 and wraps to 0.
                        // A selection not in the list gives -1 + 1 = 0, the first entry.
                        var curIdx = this.IndexList.IndexOf(this.SelectedIndex) + 1;
                        if (curIdx >= this.IndexList.Count)
                        {
                            curIdx = 0;
                        }

                        this.SelectedIndex = this.IndexList[curIdx];

                        return Task.CompletedTask;
                    });

        private void OnSelectedIndexChanged()
        {
            // _oldIndex holds the entry marked last time, so at most one entry shows IsSelected
            // after each change.
            if (this._oldIndex != null)
            {
                this._oldIndex.IsSelected = false;
            }

            // IndexList and TitleItems are built together in LoadData with the same count, so idx
            // is a valid TitleItems index for any listed entry.
            if (this.TitleItems.Count > 0 && this.SelectedIndex != null)
            {
                this.SelectedIndex.IsSelected = true;
                var idx = this.IndexList.IndexOf(this.SelectedIndex);
                this.SelectedItem = this.TitleItems[idx];
            }

            // Stored after marking, so the next change clears this entry's flag; a null selection
            // leaves nothing to clear.
            this._oldIndex = this.SelectedIndex;
        }

        private async void OnSelectedItemChanged()
        {
            if (this.SelectedItem == null)
            {
                return;
            }

            // The placeholder item created with order -1 in the field initializer is never played.
            if (this.SelectedItem.Order < 0)
            {
                return;
            }

            // An item that is complete or has no audio stops any current playback instead of
            // starting new audio. This way, switching items never leaves the previous item's audio
            // running.
            if (!this.SelectedItem.IsComplete && !string.IsNullOrEmpty(this.SelectedItem.Audio))
            {
                // Waits the same delay as PlayAudioCommand before playback starts.
                await Task.Delay(AUDIO_PLAYING_DELAY);

                DependencyService.Get<IMessagingManager>()
                                 .PlayAudio(this.SelectedItem.Audio, this, this.SelectedItem.ResId);
            }
            else
            {
                DependencyService.Get<IMessagingManager>().StopAudio();
            }
        }

        #region Implementation of IAudioPlayingListener

        /// <inheritdoc />
        public void OnPrepared(string id)
        {
            // The id is not checked, so any prepared playback marks audio as playing.
            this.IsPlayingAudio = true;
        }

        /// <inheritdoc />
        public void OnPlaying(string id, long curPosition)
        {
        }

        /// <inheritdoc />
        public void OnStop(string id, bool complete)
        {
            // Both finished and interrupted playback clear the flag, whatever the value of
            // complete.
            this.IsPlayingAudio = false;
        }

        /// <inheritdoc />
        public void OnError(string id)
        {
            // Clears the flag, as OnStop does, and also tells the user that playback failed.
            this.IsPlayingAudio = false;

            ToastManager.ShowError("播放出错了");
        }

        #endregion
    }
}
