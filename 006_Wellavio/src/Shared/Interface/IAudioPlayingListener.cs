/*
 * Playback notifications keyed by a string id, covering preparation, current position, stop with a
 * completion flag, and errors.
 */
namespace Wellavio.Shared.Interface
{
    public interface IAudioPlayingListener
    {
        void OnPrepared(string id);
        void OnPlaying(string id, long curPosition);
        void OnStop(string id, bool complete);
        void OnError(string id);
    }
}
