using Com.Netease.Nimlib.Sdk.Msg;
using Com.Netease.Nimlib.Sdk.Msg.Model;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Ignores no message: every one reaches the observers.
    /// </summary>
    class CustomMessageFilter : Java.Lang.Object, IMMessageFilter
    {
        public bool ShouldIgnore(IMMessage message)
        {
            return false;
        }
    }
}
