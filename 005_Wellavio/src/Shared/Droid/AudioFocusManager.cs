/*
 * Coordinates Android audio focus and the two receivers that let hardware buttons and headset
 * unplugging reach the player. A lazily created shared instance holds the AudioManager.
 * RequestFocus registers this object as the focus listener, and ReleaseAudioFocus abandons that
 * same request, so the two are meant to be paired. Each focus change goes first to an optional
 * listener set through SetOnAudioFocusChangeListener, and a loss of focus then asks
 * AudioPlayerManager to pause. Each Register method caches its receiver or component in a field
 * that the matching Release method reads.
 */
using System;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using Wellavio.Shared.Service;
using Xamarin.Essentials;

namespace Wellavio.Shared.Droid
{
    public class AudioFocusManager : Java.Lang.Object, AudioManager.IOnAudioFocusChangeListener
    {
        private static AudioFocusManager _instance;
        /// <summary>
        /// The first access builds the instance from the application context, and later accesses
        /// return that same object.
        /// </summary>
        public static AudioFocusManager Current
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AudioFocusManager(Xamarin.Essentials.Platform.AppContext);
                }
                return _instance;
            }
        }

        private AudioManager _audioManager;
        /// <summary>
        /// Built once by the first RequestFocus on API 26 and later, then reused, so
        /// ReleaseAudioFocus abandons the exact request that was made.
        /// </summary>
        private AudioFocusRequestClass _focusRequest;
        private AudioAttributes _audioAttributes;

        private ComponentName _remoteControlReceiver;
        private HeadsetPluginReceiver _headsetPluginReceiver;

        public AudioFocusManager(Context context)
        {
            _audioManager = context.GetSystemService(Context.AudioService) as AudioManager;
        }

        /// <summary>
        /// 注册 RemoteControlReceiver
        /// </summary>
        public void RegisterRemoteControl()
        {
            if (_remoteControlReceiver == null)
            {
                // The class name comes from a throwaway receiver instance, whose ComponentName
                // getter also resets the shared click count.
                _remoteControlReceiver = new ComponentName(Xamarin.Essentials.Platform.AppContext.PackageName, new RemoteControlReceiver().ComponentName);
            }
            // Clears any partial headset click sequence, so counting starts from zero after each
            // registration.
            RemoteControlReceiver.HeadsetClickCount = 0;
            _audioManager.RegisterMediaButtonEventReceiver(_remoteControlReceiver);
        }

        /// <summary>
        /// 注销 RemoteControlReceiver
        /// </summary>
        public void ReleaseRemoteControl()
        {
            try
            {
                if (_remoteControlReceiver != null)
                {
                    _audioManager.UnregisterMediaButtonEventReceiver(_remoteControlReceiver);
                }
            }
            catch (Java.Lang.Exception)
            {
                // After a Java exception the cached name is dropped, so the next
                // RegisterRemoteControl builds it again.
                _remoteControlReceiver = null;
            }
        }

        /// <summary>
        /// 注册 PluginHeadsetReceiver
        /// </summary>
        public void RegisterHeadsetPluginReceiver()
        {
            if (_headsetPluginReceiver == null)
            {
                _headsetPluginReceiver = new HeadsetPluginReceiver();
            }

            // Only the becoming-noisy broadcast is taken; the system sends it when audio output is
            // about to switch away from a headset, for example on unplugging.
            IntentFilter filter = new IntentFilter(AudioManager.ActionAudioBecomingNoisy);
            // The registration is tied to whichever activity is current at this moment, while
            // ReleaseHeadsetPluginReceiver unregisters from the activity that is current when it
            // runs.
            Xamarin.Essentials.Platform.CurrentActivity.RegisterReceiver(_headsetPluginReceiver, filter);
        }

        /// <summary>
        /// 注销 PluginHeadsetReceiver
        /// </summary>
        public void ReleaseHeadsetPluginReceiver()
        {
            try
            {
                if (_headsetPluginReceiver != null)
                {
                    Xamarin.Essentials.Platform.CurrentActivity.UnregisterReceiver(_headsetPluginReceiver);
                }
            }
            catch (Java.Lang.Exception)
            {
                // A Java exception from unregistering, such as a receiver that is not registered
                // on that activity, drops the cached receiver.
                _headsetPluginReceiver = null;
            }
        }

        /// <summary>
        /// 请求获取音频焦点
        /// </summary>
        /// <returns>AudioFocusRequest.Granted 为获取成功</returns>
        public AudioFocusRequest RequestFocus()
        {
            AudioFocusRequest requestAudioFocus;

            // API 26 and later use the request-object form, and older versions use the
            // stream-based call with this object as the listener.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                if (_focusRequest == null)
                {
                    if (_audioAttributes == null)
                    {
                        _audioAttributes = new AudioAttributes.Builder()
                            .SetUsage(AudioUsageKind.Media)
                            .SetContentType(AudioContentType.Music)
                            .Build();
                    }

                    // Asks for full Gain focus; SetWillPauseWhenDucked(true) declares that the app
                    // handles ducking itself, so duck events reach OnAudioFocusChange rather than
                    // being applied by the system.
                    _focusRequest = new AudioFocusRequestClass.Builder(AudioFocus.Gain)
                        .SetAudioAttributes(_audioAttributes)
                        .SetWillPauseWhenDucked(true)
                        .SetOnAudioFocusChangeListener(this)
                        .Build();
                }

                requestAudioFocus = _audioManager.RequestAudioFocus(_focusRequest);
            }
            else
            {
                requestAudioFocus = _audioManager.RequestAudioFocus(this, Stream.Music, AudioFocus.Gain);
            }
            return requestAudioFocus;
        }

        /// <summary>
        /// Every change is forwarded to the custom listener first; only Loss and LossTransient then
        /// trigger a pause, while LossTransientCanDuck and gains are only forwarded.
        /// </summary>
        public void OnAudioFocusChange([GeneratedEnum] AudioFocus focusChange)
        {
            if (_audioFocusChangeListener != null)
            {
                _audioFocusChangeListener.OnAudioFocusChange(focusChange);
            }
            // 获取不到其他应用的音频焦点暂停播放
            if (focusChange == AudioFocus.LossTransient || focusChange == AudioFocus.Loss)
            {
                AudioPlayerManager.Current.RaisePlayPauseRequest(false);
            }
        }

        public void ReleaseAudioFocus()
        {
            // On API 26 and later nothing is abandoned unless RequestFocus has already built the
            // request object.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                if (_focusRequest != null)
                {
                    _audioManager.AbandonAudioFocusRequest(_focusRequest);
                }
            }
            else
            {
                _audioManager.AbandonAudioFocus(this);
            }
        }

        #region 监听处理音频焦点变化
        /// <summary>
        /// Lets one caller see raw focus changes before the built-in pause logic runs.
        /// </summary>
        public interface IOnAudioFocusChangeListener
        {
            void OnAudioFocusChange(AudioFocus focusChange);
        }

        private IOnAudioFocusChangeListener _audioFocusChangeListener;

        /// <summary>
        /// Only one listener is kept: a new call replaces the previous one, and null stops
        /// forwarding.
        /// </summary>
        public void SetOnAudioFocusChangeListener(IOnAudioFocusChangeListener listener)
        {
            _audioFocusChangeListener = listener;
        }
        #endregion
    }
}
