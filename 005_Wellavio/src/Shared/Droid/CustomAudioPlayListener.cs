using Com.Netease.Nimlib.Sdk.Media.Player;
using Wellavio.Shared.Interface;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Reports the player's events to Callback with CurrentId, the id of the audio playing. A
    /// completion is a stop with complete set; an interruption is one without.
    /// </summary>
    class CustomAudioPlayListener : Java.Lang.Object, IOnPlayListener
    {
        public string CurrentId { get; set; }
        public IAudioPlayingListener Callback { get; set; }

        public CustomAudioPlayListener(string id, IAudioPlayingListener callback)
        {
            CurrentId = id;
            Callback = callback;
        }

        public void OnPrepared()
        {
            Callback?.OnPrepared(CurrentId);
        }

        public void OnPlaying(long curPosition)
        {
            Callback?.OnPlaying(CurrentId, curPosition);
        }

        public void OnCompletion()
        {
            Callback?.OnStop(CurrentId, true);
        }

        public void OnInterrupt()
        {
            Callback?.OnStop(CurrentId, false);
        }

        public void OnError(string error)
        {
            Callback?.OnError(CurrentId);
        }
    }
}
