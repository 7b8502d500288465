/*
 * Implements the shared simple audio player on Android around one MediaPlayer, registered with the
 * Xamarin.Forms DependencyService. The player is created in the constructor, and Load creates it
 * again if it has been disposed. Load sets a data source and prepares synchronously, after which
 * Play, Pause, Seek and Stop act on it. Play with keepPlayingAfterLock true requests audio focus
 * through AudioFocusManager, and the KeepPlayingAfterLock flag records this. While the flag is
 * set, Pause, Stop, PreparePlayer and the completion handler release focus. The Raise methods only
 * forward outside requests as events for a subscriber to act on.
 */
using System;
using System.IO;
using Android.Content;
using Android.Media;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Service;

[assembly: Xamarin.Forms.Dependency(typeof(Wellavio.Shared.Droid.DroidAudioSimplePlayer))]
namespace Wellavio.Shared.Droid
{
    public class DroidAudioSimplePlayer : ISimpleAudioPlayer
    {
        bool isDisposed;

        #region Fields
        bool _loop;
        /// <summary>
        /// InitPlayer does not push this default to the MediaPlayer; it takes effect only when
        /// Volume is assigned.
        /// </summary>
        double _volume = 0.5;
        MediaPlayer player;
        #endregion

        #region Constructors
        public DroidAudioSimplePlayer()
        {
            InitPlayer();
        }

        /// <summary>
        /// The finalizer only sets the disposed flag; the MediaPlayer is released only by an
        /// explicit Dispose.
        /// </summary>
        ~DroidAudioSimplePlayer()
        {
            Dispose(false);
        }
        #endregion

        #region Event Handlers
        public event EventHandler PlaybackEnded;
        public event EventHandler PlayPausedFromExternal;
        public event EventHandler<bool?> PlayPauseRequested;
        public event EventHandler<bool> PlayNextRequested;
        #endregion
        #region Properties
        public double Duration
        {
            get
            {
                if (player != null)
                {
                    // MediaPlayer reports milliseconds, so 183500 becomes 183.5 seconds.
                    return TimeSpan.FromMilliseconds(player.Duration).TotalSeconds;
                }

                return 0;
            }
        }

        public double CurrentPosition
        {
            get
            {
                if (player != null)
                {
                    return TimeSpan.FromMilliseconds(player.CurrentPosition).TotalSeconds;
                }

                return 0;
            }

        }

        public double Volume
        {
            get { return _volume; }
            // Balance is fixed at 0 (centre), so both channels get the same level.
            set { SetVolume(_volume = value, 0); }
        }

        public bool IsPlaying
        {
            get { return player != null && player.IsPlaying; }
        }

        public bool Loop
        {
            get { return _loop; }
            set
            {
                // The value is stored so that a player created later by InitPlayer picks it up.
                _loop = value;
                if (player != null)
                {
                    player.Looping = _loop;
                }
            }
        }

        /// <summary>
        /// True whenever a player object exists, even before it has been prepared.
        /// </summary>
        public bool CanSeek
        {
            get
            {
                return player != null;
            }
        }

        /// <summary>
        /// True only between a Play(true) call and the next Pause, Stop, prepare or playback end.
        /// </summary>
        public bool KeepPlayingAfterLock
        {
            get;
            private set;
        }

        public string ResourceFile
        {
            get;
            set;
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Returns early when there is no player, so Dispose on a player that was never loaded or
        /// was already deleted does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed || player == null)
            {
                return;
            }

            if (disposing)
            {
                DeletePlayer();
            }

            isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// An existing player is Reset, which puts it back in the idle state that SetDataSource
        /// needs. If the path form fails, it retries with the descriptor of an opened stream.
        /// Returns false when both fail or when the player cannot be prepared.
        /// </summary>
        public bool Load(string fileName)
        {
            if (player == null)
            {
                InitPlayer();
            }
            else
            {
                player.Reset();
            }

            try
            {
                player.SetDataSource(fileName);
            }
            catch (Java.Lang.Exception ex1)
            {
                // The path form failed, so the code logs the error and retries with a file
                // descriptor.
                Console.WriteLine($"音频文件加载失败: {ex1.Message}");
                try
                {
                    // Both Java objects are closed once SetDataSource(FD) returns.
                    using (var file = new Java.IO.File(fileName))
                    {
                        using (var inStream = new Java.IO.FileInputStream(file))
                        {
                            player.SetDataSource(inStream.FD);
                        }
                    }
                }
                catch (Java.Lang.Exception)
                {
                    return false;
                }
            }

            // Preparing also releases any held focus and clears KeepPlayingAfterLock.
            return PreparePlayer();
        }

        public void Pause()
        {
            if (KeepPlayingAfterLock)
            {
                AudioFocusManager.Current.ReleaseAudioFocus();
            }

            KeepPlayingAfterLock = false;
            player?.Pause();
        }

        public void Play(bool keepPlayingAfterLock = false)
        {
            if (player == null)
            {
                return;
            }

            // Play on a track that is already playing restarts it from the beginning rather than
            // continuing.
            if (player.IsPlaying)
            {
                player.Pause();
                player.SeekTo(0);
            }

            // Focus is requested only on the change from not holding to holding, so a second
            // Play(true) does not ask again.
            if (keepPlayingAfterLock && !KeepPlayingAfterLock)
            {
                AudioFocusManager.Current.RequestFocus();
            }

            KeepPlayingAfterLock = keepPlayingAfterLock;
            player.Start();
        }

        /// <summary>
        /// 定位播放
        /// </summary>
        /// <param name="pos"></param>
        public void Seek(double pos)
        {
            // Seconds are converted to whole milliseconds: 12.3456 becomes 12345.
            player?.SeekTo((int)(pos * 1000));
        }

        public void Stop()
        {
            if (KeepPlayingAfterLock)
            {
                AudioFocusManager.Current.ReleaseAudioFocus();
            }

            KeepPlayingAfterLock = false;
            // Pausing and rewinding, rather than MediaPlayer.Stop, keeps the player prepared, so
            // Play can Start without preparing again.
            player?.Pause();
            player?.SeekTo(0);
        }

        /// <summary>
        /// Only raises PlayPauseRequested; null leaves the choice between play and pause to the
        /// subscriber, and true or false forces one of them.
        /// </summary>
        public void RaisePlayPauseRequest(bool? forcePlay = null)
        {
            PlayPauseRequested?.Invoke(this, forcePlay);
        }

        public void RaisePlayPaused()
        {
            PlayPausedFromExternal?.Invoke(this, null);
        }

        public void RaisePlayNextRequest(bool toNext = true)
        {
            PlayNextRequested?.Invoke(this, toNext);
        }

        /// <summary>
        /// Prepare the player.
        /// </summary>
        /// <returns>true if media player is ready for playback, false otherwise</returns>
        bool PreparePlayer()
        {
            // Leaving lock-screen mode before the new source is prepared keeps the flag consistent
            // with the focus actually held.
            if (KeepPlayingAfterLock)
            {
                AudioFocusManager.Current.ReleaseAudioFocus();
            }

            KeepPlayingAfterLock = false;
            try
            {
                player?.Prepare();
            }
            catch
            {
                return false;
            }
            // Prepare is synchronous; any exception gives false, and a missing player also gives
            // false.
            return player != null;
        }

        private void DeletePlayer()
        {
            // Stop runs first so that any held focus is released before the player goes away.
            Stop();
            if (player != null)
            {
                // The handler is detached before Release so that no completion callback arrives
                // for a released player.
                player.Completion -= OnPlaybackEnded;
                player.Release();
                player.Dispose();
                player = null;
            }
        }

        private void SetVolume(double volume, double balance)
        {
            // Volume is clamped to 0..1 and balance to -1..1 before the pan is computed.
            volume = Math.Max(0, volume);
            volume = Math.Min(1, volume);

            balance = Math.Max(-1, balance);
            balance = Math.Min(1, balance);

            // Constant Power Pan Rule
            double leftVolume = Math.Cos(Math.PI * (balance + 1) / 4) * volume;
            // At balance 0 the angle is π/4, so both factors are about 0.707, and volume 0.5 gives
            // each channel about 0.354; balance -1 gives left 1 × volume and right 0.
            double rightVolume = Math.Sin(Math.PI * (balance + 1) / 4) * volume;

            player?.SetVolume((float)leftVolume, (float)rightVolume);
        }

        private void OnPlaybackEnded(object sender, EventArgs e)
        {
            // A track that ends on its own releases focus, just like Pause.
            if (KeepPlayingAfterLock)
            {
                AudioFocusManager.Current.ReleaseAudioFocus();
            }

            KeepPlayingAfterLock = false;
            PlaybackEnded?.Invoke(sender, e);

            // Below API 23 the finished player is stopped, prepared again and rewound, since a
            // stopped MediaPlayer must be prepared before Start. A prepare failure is ignored.
            if (Android.OS.Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.M)
            {
                player.Stop();
                try
                {
                    player.Prepare();
                    player.SeekTo(0);
                }
                catch (Java.Lang.Exception) { }
            }
        }

        /// <summary>
        /// This is the only place the Completion handler is attached, and DeletePlayer detaches it;
        /// the Loop setting is copied from the stored field.
        /// </summary>
        private void InitPlayer()
        {
            player = new MediaPlayer();
            player.Looping = Loop;
            player.Completion += OnPlaybackEnded;
        }
        #endregion
    }
}
