// Stand-in for android.media (Mono.Android, not served here): silent players that keep their state and position (the device shows the files they play), focus always granted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Media
{
    public enum AudioFocus
    {
        LossTransientCanDuck = -3,
        LossTransient = -2,
        Loss = -1,
        Gain = 1,
    }

    public enum AudioFocusRequest
    {
        Failed = 0,
        Granted = 1,
        Delayed = 2,
    }

    public enum AudioUsageKind
    {
        Media = 1,
        Game = 14,
    }

    public enum AudioContentType
    {
        Music = 2,
    }

    public enum Stream
    {
        Music = 3,
    }

    [Register("android/media/AudioAttributes", DoNotGenerateAcw = true)]
    public sealed class AudioAttributes : Java.Lang.Object
    {
        AudioAttributes() { }

        public AudioUsageKind Usage { get; private set; }
        public AudioContentType ContentType { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly AudioAttributes attributes = new AudioAttributes();

            public Builder SetUsage(AudioUsageKind usage)
            {
                attributes.Usage = usage;
                return this;
            }

            public Builder SetContentType(AudioContentType contentType)
            {
                attributes.ContentType = contentType;
                return this;
            }

            /// <summary>
            /// Hands back the one instance the builder fills, so a later setter call on the builder
            /// changes attributes already built; Android builds a new object.
            /// </summary>
            public AudioAttributes Build() => attributes;
        }
    }

    [Register("android/media/AudioFocusRequest", DoNotGenerateAcw = true)]
    public sealed class AudioFocusRequestClass : Java.Lang.Object
    {
        AudioFocusRequestClass(AudioFocus focusGain) { FocusGain = focusGain; }

        public AudioFocus FocusGain { get; }
        public AudioAttributes AudioAttributes { get; private set; }
        public bool WillPauseWhenDucked { get; private set; }
        /// <summary>
        /// The listener is kept but never called, so no focus change ever reaches the app; on
        /// Android, another app taking the focus calls it.
        /// </summary>
        internal AudioManager.IOnAudioFocusChangeListener Listener;

        public class Builder : Java.Lang.Object
        {
            readonly AudioFocusRequestClass request;

            public Builder(AudioFocus focusGain) { request = new AudioFocusRequestClass(focusGain); }

            public Builder SetAudioAttributes(AudioAttributes attributes)
            {
                request.AudioAttributes = attributes;
                return this;
            }

            public Builder SetWillPauseWhenDucked(bool pauseOnDuck)
            {
                request.WillPauseWhenDucked = pauseOnDuck;
                return this;
            }

            public Builder SetOnAudioFocusChangeListener(AudioManager.IOnAudioFocusChangeListener listener)
            {
                request.Listener = listener;
                return this;
            }

            /// <summary>
            /// The same instance as every earlier Build, so later setter calls change it too.
            /// </summary>
            public AudioFocusRequestClass Build() => request;
        }
    }

    /// <summary>The device's audio: no other app takes the focus, so every request is granted.</summary>
    [Register("android/media/AudioManager", DoNotGenerateAcw = true)]
    public class AudioManager : Java.Lang.Object
    {
        public const string ActionAudioBecomingNoisy = "android.media.AUDIO_BECOMING_NOISY";

        internal AudioManager() { }

        /// <summary>
        /// Does nothing, so no media button event ever arrives.
        /// </summary>
        public void RegisterMediaButtonEventReceiver(ComponentName eventReceiver) { }
        public void UnregisterMediaButtonEventReceiver(ComponentName eventReceiver) { }
        public AudioFocusRequest RequestAudioFocus(AudioFocusRequestClass focusRequest) => AudioFocusRequest.Granted;
        public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener l, Stream streamType, AudioFocus durationHint) => AudioFocusRequest.Granted;
        public AudioFocusRequest AbandonAudioFocusRequest(AudioFocusRequestClass focusRequest) => AudioFocusRequest.Granted;
        public AudioFocusRequest AbandonAudioFocus(IOnAudioFocusChangeListener l) => AudioFocusRequest.Granted;

        [Register("android/media/AudioManager$OnAudioFocusChangeListener", DoNotGenerateAcw = true)]
        public interface IOnAudioFocusChangeListener : IJavaObject, Java.Interop.IJavaPeerable
        {
            void OnAudioFocusChange([GeneratedEnum] AudioFocus focusChange);
        }
    }

    /// <summary>
    /// A silent player. It keeps the Android player states; a local file lasts as long as it would at 128 kbit/s
    /// (a URL has no known duration, -1). While started its position follows the clock; at the end it raises
    /// Completion (or starts over when looping) on the looper of the thread that made it, else on the main looper.
    /// </summary>
    [Register("android/media/MediaPlayer", DoNotGenerateAcw = true)]
    public class MediaPlayer : Java.Lang.Object
    {
        enum State { Idle, Initialized, Prepared, Started, Paused, Stopped, Completed, End }

        static readonly List<MediaPlayer> playing = new List<MediaPlayer>();
        readonly Handler handler;
        State current;
        string source;
        int duration;
        long position, startedAt;

        public MediaPlayer()
        {
            var looper = Looper.MyLooper() ?? Looper.MainLooper;
            handler = looper == null ? null : new Handler(looper);
        }

        /// <summary>Host: the files (or URLs) of the players that are started, in the order they started.</summary>
        public static IReadOnlyList<string> Playing
        {
            get
            {
                lock (playing)
                    return playing.Select(p => p.source).ToList();
            }
        }

        /// <summary>The player's state; a started player is one of those Playing names.</summary>
        State state
        {
            get => current;
            set
            {
                current = value;
                lock (playing)
                {
                    playing.Remove(this);
                    if (value == State.Started)
                        playing.Add(this);
                }
            }
        }

        public event EventHandler Completion;

        public bool Looping { get; set; }
        public bool IsPlaying => state == State.Started;
        public int Duration => state == State.Idle || state == State.Initialized || state == State.End ? 0 : duration;

        public int CurrentPosition
        {
            get
            {
                long p = state == State.Started ? position + MessageQueue.Now - startedAt : position;
                return (int)(duration >= 0 ? Math.Min(p, duration) : p);
            }
        }

        void Expect(string call, params State[] states)
        {
            if (Array.IndexOf(states, state) < 0)
                throw new Java.Lang.IllegalStateException($"MediaPlayer.{call} in state {state}");
        }

        /// <summary>
        /// Whether the state allows a playback call. One it does not allow goes, on Android, to the error listener
        /// (there is none here) and changes nothing; only a released player throws.
        /// </summary>
        bool Allowed(string call, params State[] states)
        {
            if (state == State.End)
                throw new Java.Lang.IllegalStateException($"MediaPlayer.{call} after release");
            return Array.IndexOf(states, state) >= 0;
        }

        public void SetDataSource(string path)
        {
            Expect("setDataSource", State.Idle);
            var local = path != null && path.StartsWith("file://") ? path.Substring(7) : path;
            // Unlike Android, which reads the length from the file's headers, the duration is
            // bytes / 16 (16 bytes per millisecond at 128 kbit/s): a 1,600,000-byte file gives
            // 100,000 ms.
            if (File.Exists(local))
                duration = (int)(new FileInfo(local).Length / 16);
            else if (path != null && (path.StartsWith("http://") || path.StartsWith("https://")))
                duration = -1;
            else
                throw new Java.IO.IOException("setDataSource failed: " + path);
            source = path;
            state = State.Initialized;
        }

        public void SetDataSource(Java.IO.FileDescriptor fd) => SetDataSource(fd.FilePath);

        public void Prepare()
        {
            Expect("prepare", State.Initialized, State.Stopped);
            position = 0;
            state = State.Prepared;
        }

        public void Start()
        {
            if (!Allowed("start", State.Prepared, State.Started, State.Paused, State.Completed) || state == State.Started)
                return;
            if (state == State.Completed)
                position = 0;
            Run();
        }

        public void Pause()
        {
            if (!Allowed("pause", State.Started, State.Paused, State.Completed) || state != State.Started)
                return;
            position = CurrentPosition;
            state = State.Paused;
            handler?.RemoveCallbacks(OnEnd);
        }

        public void SeekTo(int msec)
        {
            if (!Allowed("seekTo", State.Prepared, State.Started, State.Paused, State.Completed))
                return;
            position = Math.Max(0, duration >= 0 ? Math.Min(msec, duration) : msec);
            if (state == State.Started)
                Run();
        }

        public void Stop()
        {
            if (!Allowed("stop", State.Prepared, State.Started, State.Paused, State.Stopped, State.Completed))
                return;
            Halt(State.Stopped);
            position = 0;
        }

        public void Reset() => Halt(State.Idle);
        public void Release() => Halt(State.End);

        /// <summary>
        /// Ignores both volumes.
        /// </summary>
        public void SetVolume(float leftVolume, float rightVolume) { }

        void Halt(State next)
        {
            handler?.RemoveCallbacks(OnEnd);
            state = next;
            if (next == State.Idle || next == State.End)
                source = null;
        }

        void Run()
        {
            state = State.Started;
            startedAt = MessageQueue.Now;
            handler?.RemoveCallbacks(OnEnd);
            if (duration >= 0)
                handler?.PostDelayed(OnEnd, Math.Max(0, duration - position));
        }

        void OnEnd()
        {
            if (state != State.Started)
                return;
            if (Looping)
            {
                position = 0;
                Run();
                return;
            }
            position = duration;
            state = State.Completed;
            Completion?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Short sounds: loading an asset answers a sound id, playing it a stream id; nothing is heard.</summary>
    [Register("android/media/SoundPool", DoNotGenerateAcw = true)]
    public class SoundPool : Java.Lang.Object
    {
        int sounds, streams;

        SoundPool() { }

        /// <summary>
        /// The asset is never read: ids count up from 1, one per call, and each is ready at once,
        /// where Android loads the sound in the background.
        /// </summary>
        public Task<int> LoadAsync(AssetFileDescriptor afd, int priority) => Task.FromResult(++sounds);

        public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate) =>
            soundID > 0 && soundID <= sounds ? ++streams : 0;

        /// <summary>
        /// Nothing is unloaded, so an unloaded id still plays here; on Android it no longer does.
        /// </summary>
        public bool Unload(int soundID) => soundID > 0 && soundID <= sounds;

        public void AutoPause() { }
        public void AutoResume() { }

        public class Builder : Java.Lang.Object
        {
            public Builder SetAudioAttributes(AudioAttributes attributes) => this;
            /// <summary>
            /// The limit is ignored, so any number of streams play, where Android stops one once
            /// the limit is reached.
            /// </summary>
            public Builder SetMaxStreams(int maxStreams) => this;
            public SoundPool Build() => new SoundPool();
        }
    }

    /// <summary>Media scanning: the files are already where the gallery would look; the callback, if any, hears each path.</summary>
    [Register("android/media/MediaScannerConnection", DoNotGenerateAcw = true)]
    public class MediaScannerConnection : Java.Lang.Object
    {
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
        {
            // Calls back at once on the calling thread with a file Uri for each path, where
            // Android scans in the background and calls back with a content Uri, or null on
            // failure.
            foreach (var p in paths)
                callback?.OnScanCompleted(p, Android.Net.Uri.FromFile(new Java.IO.File(p)));
        }

        [Register("android/media/MediaScannerConnection$OnScanCompletedListener", DoNotGenerateAcw = true)]
        public interface IOnScanCompletedListener : IJavaObject, Java.Interop.IJavaPeerable
        {
            void OnScanCompleted(string path, Android.Net.Uri uri);
        }
    }
}
