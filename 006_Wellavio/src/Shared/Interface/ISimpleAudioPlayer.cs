/*
 * Contract for a disposable audio player close to ICustomAudioPlayer but without SeekComplete. It
 * adds Duration, Volume, Loop, CanSeek and a settable ResourceFile. Its Seek takes only a
 * position, with no keepPlayingAfterLock flag. The Raise methods share their argument types with
 * PlayPauseRequested (bool?) and PlayNextRequested (bool).
 */
using System;

namespace Wellavio.Shared.Interface
{
    public interface ISimpleAudioPlayer : IDisposable
    {
        #region Events

        event EventHandler PlaybackEnded;
        event EventHandler PlayPausedFromExternal;
        event EventHandler<bool?> PlayPauseRequested;
        event EventHandler<bool> PlayNextRequested;

        #endregion Events

        #region Properties-ReadOnly

        bool KeepPlayingAfterLock { get; }

        double Duration { get; }

        double CurrentPosition { get; }

        #endregion Properties

        #region Properties

        double Volume { get; set; }

        bool IsPlaying { get; }

        bool Loop { get; set; }

        /// <summary>
        /// Read-only, so callers can check it before calling Seek.
        /// </summary>
        bool CanSeek { get; }

        string ResourceFile { get; set; }

        #endregion Properties

        #region Method

        bool Load(string fileName);

        void Pause();

        void Play(bool keepPlayingAfterLock = false);

        void Seek(double position);

        void Stop();

        void RaisePlayPauseRequest(bool? forcePlay = null);

        void RaisePlayNextRequest(bool toNext = true);

        void RaisePlayPaused();

        #endregion Method
    }
}
