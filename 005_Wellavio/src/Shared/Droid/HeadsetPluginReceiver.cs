/*
 * Receives the becoming-noisy broadcast registered by AudioFocusManager and asks
 * AudioPlayerManager to pause, passing false, when audio is about to leave the headset.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Wellavio.Shared.Service;

namespace Wellavio.Shared.Droid
{
    public class HeadsetPluginReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // 将要拔掉耳机，暂停播放(检测是否预设的Action)：
            if (AudioManager.ActionAudioBecomingNoisy == intent.Action)
            {
                AudioPlayerManager.Current.RaisePlayPauseRequest(false);
            }
        }
    }
}
