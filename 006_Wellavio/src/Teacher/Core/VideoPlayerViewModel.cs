/*
 * Shows a popup video player: the caller passes a VideoPlayerData holding the file and screen
 * ratio, and Prepare stores it in VideoData for binding. The landscape lock is switched on when
 * the view model is constructed and switched off by CloseCommand, which then closes with the
 * result false.
 */
using MvvmCross.Navigation;
using System;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    public struct VideoPlayerData
    {
        public double ScreenRatio { get; set; }
        public string VideoFile { get; set; }

        /// <summary>
        /// ratio defaults to 16/9, about 1.78, when the caller gives only a file.
        /// </summary>
        public VideoPlayerData(string file, double ratio = 16.0/9.0)
        {
            VideoFile = file;
            ScreenRatio = ratio;
        }
    }

    public class VideoPlayerViewModel : PopupNavigateViewModelBase<VideoPlayerData, bool>
    {
        bool _coverVisible = true;
        public bool CoverVisible
        {
            get => _coverVisible;
            set
            {
                if (_coverVisible == value) return;
                _coverVisible = value;
                RaisePropertyChanged(() => CoverVisible);
            }
        }

        VideoPlayerData _videoData;
        public VideoPlayerData VideoData
        {
            get => _videoData;
            private set
            {
                // The default struct Equals compares field values, so assigning equal data raises
                // no change.
                if (_videoData.Equals(value)) return;
                _videoData = value;
                RaisePropertyChanged(() => VideoData);
            }
        }

        public VideoPlayerViewModel(IMvxNavigationService service) : base(service)
        {
            // Set in the constructor, before Prepare, so the lock is on as soon as the view model
            // exists.
            CommonConstant.LockLandscape = true;
        }

        public override void Prepare(VideoPlayerData parameter)
        {
            VideoData = parameter;
        }


        public ICommand CloseCommand => new MvxAsyncCommand(async () => 
        {
            // Released before closing so the lock does not outlast the player.
            CommonConstant.LockLandscape = false;
            await Close(false);
        });
    }
}
