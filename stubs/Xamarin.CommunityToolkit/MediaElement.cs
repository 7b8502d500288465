// Stand-in for Xamarin.CommunityToolkit (not served here): MediaElement keeps its source and play state; nothing is played.
using System;
using System.IO;
using Xamarin.CommunityToolkit.Core;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public enum MediaElementState
    {
        Closed,
        Opening,
        Buffering,
        Playing,
        Paused,
        Stopped
    }

    public class MediaElement : View
    {
        MediaSource source;

        public event EventHandler MediaOpened;

        public Aspect Aspect { get; set; } = Aspect.AspectFit;

        public bool AutoPlay { get; set; } = true;

        public bool ShowsPlaybackControls { get; set; }

        public double Volume { get; set; } = 1;

        public MediaElementState CurrentState { get; private set; } = MediaElementState.Closed;

        /// <summary>Setting a file that exists opens it (MediaOpened), and plays it when AutoPlay is on.</summary>
        public MediaSource Source
        {
            get { return source; }
            set
            {
                source = value;
                CurrentState = MediaElementState.Closed;
                OnPropertyChanged();
                // A source that is not a file, or a file that does not exist, leaves the state
                // Closed and raises no MediaOpened, so Play and Stop then change nothing.
                if (value is FileMediaSource file && File.Exists(file.File))
                {
                    CurrentState = AutoPlay ? MediaElementState.Playing : MediaElementState.Stopped;
                    MediaOpened?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public void Play()
        {
            if (CurrentState != MediaElementState.Closed)
                CurrentState = MediaElementState.Playing;
        }

        public void Stop()
        {
            if (CurrentState != MediaElementState.Closed)
                CurrentState = MediaElementState.Stopped;
        }
    }
}

namespace Xamarin.CommunityToolkit.Core
{
    public abstract class MediaSource
    {
        public static MediaSource FromFile(string file)
        {
            return new FileMediaSource { File = file };
        }
    }

    public sealed class FileMediaSource : MediaSource
    {
        public string File { get; set; }
    }
}
