using Wellavio.Shared.Interface;
using Xamarin.Forms;

namespace Wellavio.Shared.Service
{
    /// <summary>
    /// The app's one audio player (the platform's ISimpleAudioPlayer) and the ways pages play and
    /// stop local audio files with it.
    /// </summary>
    public static class AudioPlayerManager
    {
        public static ISimpleAudioPlayer Current => DependencyService.Get<ISimpleAudioPlayer>();

        /// <summary>
        /// Loads and plays a file; an empty fileName plays what is loaded, from where it paused.
        /// keepPlayingAfterLock keeps it playing while the screen is off; loop repeats it;
        /// fromStart rewinds what is loaded before playing; ignoreIfPlaying leaves a playing
        /// sound alone. Nothing plays when the file cannot be loaded.
        /// </summary>
        public static void PlayLocalAudio(string fileName, bool keepPlayingAfterLock = false, bool loop = false, bool fromStart = false, bool ignoreIfPlaying = false)
        {
            var player = Current;
            if (player == null || (ignoreIfPlaying && player.IsPlaying))
            {
                return;
            }
            if (!string.IsNullOrEmpty(fileName))
            {
                if (!player.Load(fileName))
                {
                    return;
                }
            }
            else if (fromStart)
            {
                player.Seek(0);
            }
            player.Loop = loop;
            player.Play(keepPlayingAfterLock);
        }

        /// <summary>
        /// Stops playback (rewound), or with pause keeps the position so an empty PlayLocalAudio
        /// resumes it.
        /// </summary>
        public static void StopMediaPlaying(bool pause = false)
        {
            var player = Current;
            if (player == null)
            {
                return;
            }
            if (pause)
            {
                player.Pause();
            }
            else
            {
                player.Stop();
            }
        }

        /// <summary>
        /// Frees the native player when the app ends; the next Load sets it up again.
        /// </summary>
        public static void ReleaseCurrent()
        {
            Current?.Dispose();
        }
    }
}
