using Android.App;
using Android.Content;
using Android.OS;

namespace Wellavio.Shared.Droid
{
    internal static class NotificationChannelCompat26
    {
        public const string NIMChannelId = "nim_message_channel";

        /// <summary>
        /// Creates the channel IM notifications are posted on (creating it again keeps the
        /// user's settings) and returns it. Below API 26 there are no channels, so null.
        /// </summary>
        public static NotificationChannel CreateNIMMessageNotificationChannel(Context context)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                return null;
            }

            var channel = new NotificationChannel(NIMChannelId, "消息提醒", NotificationImportance.High);
            var notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
            notificationManager.CreateNotificationChannel(channel);
            return channel;
        }
    }
}
