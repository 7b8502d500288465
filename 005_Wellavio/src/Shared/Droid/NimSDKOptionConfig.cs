using Android.Content;
using Com.Netease.Nim.Uikit.Api;
using Com.Netease.Nimlib.Sdk;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Options for the IM SDK and its UI kit. The app key is a placeholder, like the other
    /// third-party keys.
    /// </summary>
    internal static class NimSDKOptionConfig
    {
        public static SDKOptions GetSDKOptions(Context context)
        {
            return new SDKOptions { AppKey = "YOUR_NIM_APP_KEY" };
        }

        public static UIKitOptions GetUIKitOptions(Context context)
        {
            return new UIKitOptions();
        }
    }
}
