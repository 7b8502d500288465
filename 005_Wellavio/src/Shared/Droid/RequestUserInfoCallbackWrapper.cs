/*
 * Bridges the SDK's request callback to IRequestUserInfoCallback. It holds the target only weakly,
 * so a pending request does not keep the page or object alive.
 */
using System;
using Com.Netease.Nimlib.Sdk.Uinfo.Model;
using Java.Lang;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Turns the IM user info into a MessageItemInfo for the callback. Failures are dropped, as
    /// IRequestUserInfoCallback has no failure callback.
    /// </summary>
    class RequestUserInfoCallbackWrapper : Java.Lang.Object, Com.Netease.Nimlib.Sdk.IRequestCallback
    {
        /// <summary>
        /// If the target is collected before the reply arrives, the result is dropped without
        /// notice.
        /// </summary>
        readonly WeakReference<IRequestUserInfoCallback> _callback;
        public RequestUserInfoCallbackWrapper(IRequestUserInfoCallback callback)
        {
            _callback = new WeakReference<IRequestUserInfoCallback>(callback);
        }

        public void OnException(Throwable p0)
        {
        }

        public void OnFailed(int p0)
        {
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            // A reply that is not a NimUserInfo is ignored, and so is one that arrives after the
            // target is gone.
            if (p0 is NimUserInfo user && _callback.TryGetTarget(out var c) && c != null)
            {
                // Only the avatar, name and account are copied from the SDK's user info.
                c.OnSuccess(new MessageItemInfo()
                {
                    Avatar = user.Avatar,
                    Name = user.Name,
                    Account = user.Account
                });
            }
        }
    }
}
