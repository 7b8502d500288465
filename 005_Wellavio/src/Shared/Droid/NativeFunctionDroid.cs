/*
 * Runs third-party setup once per instance and adapts Umeng share events to the shared share
 * callback. InitThirdPartyLibs returns true only on the call that performs setup, and false
 * afterwards. ShareNativeCallback passes the platform's name with each event.
 */
using System;
using Xamarin.Essentials;
using Wellavio.Shared.Interface;
using Wellavio.Shared;

[assembly: Xamarin.Forms.Dependency(typeof(Wellavio.Shared.Droid.NativeFunctionDroid))]
namespace Wellavio.Shared.Droid
{
    public class NativeFunctionDroid : INativeFunction
    {
        bool _initialized;

        /// <summary>
        /// _initialized belongs to the instance, so a second NativeFunctionDroid would run Setup
        /// again.
        /// </summary>
        public bool InitThirdPartyLibs()
        {
            if (!_initialized)
            {
                DroidSharingManager.Setup(Platform.AppContext);
                _initialized = true;
                return true;
            }
            return false;
        }
    }

    class ShareNativeCallback : Java.Lang.Object, Com.Umeng.Socialize.IUMShareListener
    {
        WeakReference<IShareResultCallback> _callback;

        public ShareNativeCallback(IShareResultCallback callback)
        {
            _callback = new WeakReference<IShareResultCallback>(callback);
        }
        /// <summary>
        /// Cancel and start events are silently dropped once the callback has been collected.
        /// </summary>
        public void OnCancel(Com.Umeng.Socialize.Bean.SHARE_MEDIA cancel)
        {
            if (_callback.TryGetTarget(out var res) && res != null)
            {
                res.OnCancel(cancel.Name);
            }
        }

        public void OnError(Com.Umeng.Socialize.Bean.SHARE_MEDIA error, Java.Lang.Throwable throwable)
        {
            if (_callback.TryGetTarget(out var res) && res != null)
            {
                res.OnException(error.Name);
                return;
            }
            // Error and success fall back to a short toast when no live callback remains.
            Android.Widget.Toast.MakeText(Platform.CurrentActivity, "分享出错", Android.Widget.ToastLength.Short).Show();
        }

        public void OnResult(Com.Umeng.Socialize.Bean.SHARE_MEDIA result)
        {
            if (_callback.TryGetTarget(out var res) && res != null)
            {
                res.OnSuccess(result.Name);
                return;
            }
            Android.Widget.Toast.MakeText(Platform.CurrentActivity, "分享成功", Android.Widget.ToastLength.Short).Show();
        }

        public void OnStart(Com.Umeng.Socialize.Bean.SHARE_MEDIA start)
        {
            if (_callback.TryGetTarget(out var res) && res != null)
            {
                res.OnStart(start.Name);
            }
        }
    }
}
