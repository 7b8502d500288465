/*
 * Contract for a disposable audio player that loads a file, plays, pauses, seeks and stops, and
 * reports its position and whether it is playing. Play and Seek both take an optional
 * keepPlayingAfterLock flag, defaulting to false. The Raise methods take the same argument types
 * as the request events, bool? for play or pause and bool for next.
 */
using System;

namespace Wellavio.Shared.Interface
{
    public interface ICustomAudioPlayer : IDisposable
    {
        event EventHandler PlaybackEnded;
        event EventHandler PlayPausedFromExternal;
        event EventHandler<bool?> PlayPauseRequested;
        event EventHandler<bool> PlayNextRequested;
        /// <summary>
        /// Unlike the other four events, SeekComplete is a plain Action&lt;double&gt; and so passes
        /// no sender.
        /// </summary>
        event Action<double> SeekComplete;

        bool KeepPlayingAfterLock { get; }
        double CurrentPosition { get; }
        bool IsPlaying { get; }

        bool Load(string fileName);
        void Pause();
        void Play(bool keepPlayingAfterLock = false);
        void Seek(double startTime, bool keepPlayingAfterLock = false);
        void Stop();

        void RaisePlayPauseRequest(bool? forcePlay = null);
        void RaisePlayNextRequest(bool toNext = true);
        void RaisePlayPaused();
    }
}
