/*
 * Subclasses SPW2 with an empty constructor and adds no behavior of its own.
 */
using System;
using Wellavio.Shared;
using Wellavio.Shared.Interface;
using Xamarin.CommunityToolkit.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SPO3 : PreviewTaskTemplateBase
    {
        bool _isLoad;
        private bool _complete;
        /// <summary>
        /// True after the video opens or after Init finds no file; never reset.
        /// </summary>
        public override bool IsComplete => _complete;

        public override string CompleteRules { get => "完整观看视频"; }

        public SPO3()
        {
            InitializeComponent();
            BindingContext = this;
            ShowVolumeController = false;
            videoView.MediaOpened += VideoView_MediaOpened;
        }

        void VideoView_MediaOpened(object sender, EventArgs e)
        {
            _complete = true;
            _frontGrid.IsVisible = false;
            videoView.MediaOpened -= VideoView_MediaOpened;
        }

        public override void Init()
        {
            if (MissionResources == null || MissionResources.Count == 0)
            {
                return;
            }
            // Only the first resource's Video is used; with no resources Init returns early and
            // the task stays incomplete.
            var file = ResourcePath + MissionResources[0].Video;
            var fileHelper = DependencyService.Get<IFileHelper>();
            if (fileHelper.IsFileExist(file))
            {
                videoView.Source = MediaSource.FromFile(file);
            }
            else
            {
                // A missing file marks the task complete without playing anything.
                _complete = true;
            }
        }
        public override void Unload()
        {
            base.Unload();
            videoView.MediaOpened -= VideoView_MediaOpened;
            // Stop is called only while playing or buffering.
            if (videoView.CurrentState == Xamarin.CommunityToolkit.UI.Views.MediaElementState.Playing || videoView.CurrentState == Xamarin.CommunityToolkit.UI.Views.MediaElementState.Buffering)
            {
                videoView.Stop();
            }
        }

        void _parent_SizeChanged(object sender, EventArgs e)
        {
            if (!_isLoad)
            {
                _isLoad = true;

                // Width follows from height at 576:388, e.g. height 388 gives width 576; if the
                // screen is 500 wide, width becomes 490 and height 490/(576/388) ≈ 330.
                var number = 576.0/388.0;
                var width = number * _total.Height;
                if (width>CommonConstant.ScreenWidth)
                {
                    width = CommonConstant.ScreenWidth - 10;
                    _total.HeightRequest = width / number;
                }
                _frontGrid.HeightRequest = _total.HeightRequest;

                _parent.ColumnDefinitions[1].Width = width;
                _isLoad = false;
            }
        }
        void Play_Tapped(object sender, EventArgs e)
        {
            videoView.Play();
        }

    }
}
