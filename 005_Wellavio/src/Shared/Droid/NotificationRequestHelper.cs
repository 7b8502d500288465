/*
 * Checks whether the app may show notifications and, if not, asks the user in a dialog before
 * opening the system settings. RequestNotification returns at once when notifications are enabled.
 * Otherwise the positive button calls RequestEnableNotification, which tries the app's
 * notification settings screen. If starting that activity throws a Java exception, it falls back
 * to the app details screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using AndroidX.Core.App;
using Application = Android.App.Application;

namespace Wellavio.Shared.Droid
{
    internal class NotificationRequestHelper
    {
        public static void RequestNotification(Context context, string channelId)
        {
            if (IsNotificationEnabled(context, channelId))
            {
                return;
            }

            // The dialog is built on the current activity rather than the passed context, because
            // a dialog needs an activity window.
            AlertDialog.Builder builder = new AlertDialog.Builder(Xamarin.Essentials.Platform.CurrentActivity);
            builder.SetMessage("推送通知未开启，可能无法收到重要信息，去开启吗？")
            .SetPositiveButton("去开启", delegate
            {
                RequestEnableNotification(context, channelId);
            })
            .SetNegativeButton("下次", delegate { })
            .Show();
        }

        /// <summary>
        /// 判断当前应用是否打开了推送通知开关
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private static bool IsNotificationEnabled(Context context, string channelId)
        {
            var notificationManagerCompat = NotificationManagerCompat.From(context);
            var notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
            var isOpened = notificationManagerCompat.AreNotificationsEnabled();
            // Below API 26, or when no NotificationManager is available, only the app-wide switch
            // decides.
            if (notificationManager == null || Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                return isOpened;
            }

            var notificationChannel = notificationManager.GetNotificationChannel(channelId);
            if (notificationChannel == null)
            {
                // When the channel does not exist yet, NotificationChannelCompat26 is asked to
                // create one, and that result is checked instead.
                notificationChannel = NotificationChannelCompat26.CreateNIMMessageNotificationChannel(context);
            }
            // Enabled only when the app switch is on, a channel exists, and its importance is not
            // None.
            return isOpened && notificationChannel != null && notificationChannel.Importance != NotificationImportance.None;
        }

        /// <summary>
        /// 跳转到通知设置界面
        /// </summary>
        /// <param name="context"></param>
        /// <param name="channelId"></param>
        private static void RequestEnableNotification(Context context, string channelId)
        {
            try
            {
                var intent = new Intent();
                intent.SetAction("android.settings.APP_NOTIFICATION_SETTINGS");
                // API 26 and later pass Settings extras, API 21 to 25 pass app_package and app_uid
                // extras, and older versions send only the action.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    intent.PutExtra(Android.Provider.Settings.ExtraAppPackage, context.PackageName);
                    intent.PutExtra(Android.Provider.Settings.ExtraChannelId, context.ApplicationInfo.Uid);
                }
                else if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    intent.PutExtra("app_package", context.PackageName);
                    intent.PutExtra("app_uid", context.ApplicationInfo.Uid);
                }
                Xamarin.Essentials.Platform.CurrentActivity.StartActivity(intent);
            }
            catch (Java.Lang.Exception)
            {
                // Fallback: opens the app details screen for this package.
                var intent = new Intent();
                intent.SetAction("android.settings.APPLICATION_DETAILS_SETTINGS");
                var uri = Android.Net.Uri.FromParts("package", context.PackageName, null);
                intent.SetData(uri);
                Xamarin.Essentials.Platform.CurrentActivity.StartActivity(intent);
            }
        }
    }
}
