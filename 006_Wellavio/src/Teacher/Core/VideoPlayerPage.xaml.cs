/*
 * Shows a video in a landscape popup with play, close and volume controls, reading the file path
 * and aspect factor from the view model's video data. The constructor forces landscape, drops the
 * volume controls on iOS and waits for the media to open so the cover can be hidden. Size changes
 * of the video view resize the grid column to the video's width. The volume slider and the media
 * element's volume are kept in step by a flag that stops programmatic slider updates from being
 * written back. Closing, whether by button or back key, stops playback and then runs the view
 * model's close command.
 */
using System;
using System.Linq;
using Xamarin.CommunityToolkit.Core;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;

namespace Wellavio.Teacher.Core
{
    /// <inheritdoc cref="PopupPageBase{VideoPlayerViewModel}" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class VideoPlayerPage : PopupPageBase<VideoPlayerViewModel>
    {
        /// <summary>
        /// Set only while the grid is being resized, so a size change raised during that resizing
        /// is ignored.
        /// </summary>
        bool _isLoad;
        /// <summary>
        /// True while the slider is set from code, so Slider_ValueChanged does not copy that value
        /// back to the video.
        /// </summary>
        bool _internal;
        public VideoPlayerPage()
        {
            InitializeComponent();

            DependencyService.Get<IScreenOrientationManager>().ForceLandscape();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the volume button and bar are taken out of the layout entirely; on other
                // platforms the button is shown.
                _opeContainer.Children.Remove(_volumeBtn);
                _opeContainer.Children.Remove(volumeController);
            }
            else
            {
                _volumeBtn.IsVisible = true;
            }

            videoView.MediaOpened += VideoView_MediaOpened;
        }

        /// <summary>　動画のロード完了時イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoView_MediaOpened(object sender, EventArgs e)
        {
            if ((ViewModel != null))
            {
                ViewModel.CoverVisible = false;

                // Unsubscribing here makes the cover hide only on the first open; if ViewModel is
                // still null the handler stays attached for a later open.
                videoView.MediaOpened -= VideoView_MediaOpened;
            }
        }

        /// <inheritdoc/>
        /// <returns>base・・・・通常処理　true・・・・無視</returns>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // Returning true consumes the back key, so the page is closed through the same
                // stop-then-close path as the close button.
                Close_Tapped(null, null);
                return true;
            }
            else
            {
                return base.OnBackButtonPressed();
            }
        }

        /// <summary>　動画サイズ変更時　表示領域を作成し直し　DefaultBoundsの際に適用される</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoView_SizeChanged(object sender, EventArgs e)
        {
            if (!_isLoad)
            {
                if (videoView.Bounds.Height > 0)
                {
                    _isLoad = true;
                    ColumnDefinition columnDefinition = _total.ColumnDefinitions[1];

                    // ScreenRatio turns the video's height into its width, e.g. height 300 and
                    // ratio 1.5 give a column width of 450.
                    var height = videoView.Bounds.Height * ViewModel.VideoData.ScreenRatio;
                    // Uses the larger side of the grid as the limit, whatever the orientation.
                    var totalheight = _total.Width > _total.Height ? _total.Width : _total.Height;

                    //指定ビデオエリアの縦の高さが　総表示区画の縦の幅よりも長い場合は　横のサイズを一定数狭くする
                    if (height > totalheight)
                    {
                        // E.g. a width of 900 against a limit of 800 becomes 790, and the row
                        // height becomes 790 / 1.5 ≈ 526.7, with the last row taking the leftover
                        // space.
                        height = totalheight - 10;
                        _total.RowDefinitions[1].Height = new GridLength(height / ViewModel.VideoData.ScreenRatio);
                        _total.RowDefinitions.Last().Height = GridLength.Star;
                    }

                    columnDefinition.Width = new GridLength(height);

                    _isLoad = false;
                }
            }
        }

        /// <summary>　ボリュームボタンがタップ　ボリューム調整バー表示切替</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AnimateGridButton_Tapped(object sender, EventArgs e)
        {
            volumeController.IsVisible = !volumeController.IsVisible;

            if (volumeController.IsVisible)
            {
                _internal = true;
                // Loads the current volume into the slider when the bar opens, without echoing it
                // back to the video.
                slider.Value = videoView.Volume;
                _internal = false;
            }
        }

        /// <summary> ボリュームボタンタップ静止後処理　しばし見えたら消える</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Slider_DragCompleted(object sender, EventArgs e)
        {
            await volumeController.FadeTo(0, 400);
            volumeController.IsVisible = false;
            // Opacity is restored after hiding so the bar is fully visible the next time it is
            // toggled on.
            volumeController.Opacity = 1;
        }

        /// <summary> ボリューム操作バー数値変更時　数値反映</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Slider_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!_internal)
            {
                videoView.Volume = slider.Value;
            }
        }

        /// <summary>　プレイボタンタップ　とりえあず動画再生</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Play_Tapped(object sender, EventArgs e)
        {
            // The source is reassigned from the file on every tap before playing.
            videoView.Source = MediaSource.FromFile(ViewModel.VideoData.VideoFile);
            videoView.Play();
        }

        /// <summary>　動画を閉じるボタンタップ</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Tapped(object sender, EventArgs e)
        {
            videoView.MediaOpened -= VideoView_MediaOpened;

            // Stop is called only while playing or buffering; otherwise the page closes without
            // touching playback.
            if (videoView.CurrentState == Xamarin.CommunityToolkit.UI.Views.MediaElementState.Playing || videoView.CurrentState == Xamarin.CommunityToolkit.UI.Views.MediaElementState.Buffering)
            {
                videoView.Stop();
            }

            ViewModel.CloseCommand.Execute(null);
        }
    }
}
