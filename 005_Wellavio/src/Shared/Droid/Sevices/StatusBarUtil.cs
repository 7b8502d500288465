using Android.App;
using Android.OS;
using Android.Views;

namespace Wellavio.Shared.Droid.Sevices
{
    public static class StatusBarUtil
    {
        /// <summary>
        /// Dark status bar icons, for a light page under the translucent status bar. Android 6.0
        /// and later only; older versions keep the light icons.
        /// </summary>
        public static void StatusBarLightMode(Activity activity)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                var decorView = activity.Window.DecorView;
                decorView.SystemUiVisibility = (StatusBarVisibility)((int)decorView.SystemUiVisibility | (int)SystemUiFlags.LightStatusBar);
            }
        }
    }
}
