/*
 * Turns media button broadcasts into play, pause and track requests on AudioPlayerManager. Headset
 * hook presses are counted in the static HeadsetClickCount. The first press schedules a check 900
 * ms later, and the count at that moment chooses the action: play/pause for one press, next for
 * two, previous for three. The count then resets. Other media keys are handled immediately.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Wellavio.Shared.Droid
{
    [BroadcastReceiver(Name = "com.only.wellavio.teacher.RemoteControlReceiver")]
    [IntentFilter(new string[] { Intent.ActionMediaButton })]
    public class RemoteControlReceiver : BroadcastReceiver
    {
        public static int HeadsetClickCount;

        // Reading this property resets the click count and returns the Java class name used to
        // build the media button component.
        public string ComponentName
        {
            get
            {
                HeadsetClickCount = 0;

                return Class.Name;
            }
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (Intent.ActionMediaButton != intent.Action)
            {
                return;
            }

            try
            {
                KeyEvent keyEvent = intent.GetParcelableExtra(Intent.ExtraKeyEvent).JavaCast<KeyEvent>();
                // Only key-down events count, so each press is handled once rather than on both
                // down and up.
                if (keyEvent.Action != KeyEventActions.Down)
                {
                    return;
                }

                if (keyEvent.KeyCode == Keycode.Headsethook)
                {
                    HeadsetClickCount++;
                    // Only the first press starts the timer; later presses within 900 ms just
                    // raise the count. Four or more presses fall through to play/pause.
                    if (HeadsetClickCount == 1)
                    {
                        new Handler().PostDelayed(() =>
                        {
                            Keycode keycode = Keycode.MediaPlayPause;
                            if (HeadsetClickCount == 2)
                            {
                                keycode = Keycode.MediaNext;
                            }
                            else if (HeadsetClickCount == 3)
                            {
                                keycode = Keycode.MediaPrevious;
                            }
                            HeadsetClickCount = 0;
                            // The chosen action runs on the UI thread through Xamarin.Forms.
                            Device.BeginInvokeOnMainThread(() => ControlMediaFromKey(keycode));
                        }
                        , 900);
                    }
                }
                else
                {
                    //播放停止，上一曲，下一曲由对应广播控件控制
                    ControlMediaFromKey(keyEvent.KeyCode);
                    // A non-hook key also cancels any partial hook sequence, so a pending timer
                    // then sees 0 and sends play/pause.
                    HeadsetClickCount = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        // Keys not listed here, such as MediaStop, are ignored.
        private void ControlMediaFromKey(Keycode keyCode)
        {
            switch (keyCode)
            {
                case Keycode.MediaNext:
                case Keycode.MediaPrevious:
                    // Next and previous share one call, and the flag tells them apart.
                    AudioPlayerManager.Current.RaisePlayNextRequest(toNext: keyCode == Keycode.MediaNext);
                    break;

                case Keycode.MediaPause:
                    AudioPlayerManager.Current.RaisePlayPauseRequest(false);
                    break;

                case Keycode.MediaPlay:
                    AudioPlayerManager.Current.RaisePlayPauseRequest(true);
                    break;

                case Keycode.MediaPlayPause:
                    // No argument is passed, which leaves the choice between play and pause to the
                    // manager.
                    AudioPlayerManager.Current.RaisePlayPauseRequest();
                    break;
            }
        }
    }
}
