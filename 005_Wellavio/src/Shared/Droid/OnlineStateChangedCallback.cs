using Com.Netease.Nimlib.Sdk;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Hears the IM login state. It needs no action here: a login the server refuses comes back
    /// through the Login callback, and a lost app session through RestService.
    /// </summary>
    class OnlineStateChangedCallback : Java.Lang.Object, IObserver
    {
        public void OnEvent(Java.Lang.Object p0)
        {
        }
    }
}
