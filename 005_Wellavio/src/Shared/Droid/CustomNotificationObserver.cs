/*
 * Parses each custom notification's Content as JSON into MessageAttach and hands it to the
 * manager's current observer. Both the observer and the content are checked first.
 */
using Android.Runtime;
using Com.Netease.Nimlib.Sdk;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Newtonsoft.Json;
using Wellavio.Shared.Model;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Hands each custom notification (the server's JSON, read as a MessageAttach) to the
    /// manager's MessageObserver.
    /// </summary>
    class CustomNotificationObserver : Java.Lang.Object, IObserver
    {
        readonly DroidMessagingManager _manager;

        public CustomNotificationObserver(DroidMessagingManager manager)
        {
            _manager = manager;
        }

        public void OnEvent(Java.Lang.Object p0)
        {
            var observer = _manager.MessageObserver;
            var notification = p0.JavaCast<CustomNotification>();
            // No observer, or null or empty content, ends the event before any JSON is parsed.
            if (observer == null || string.IsNullOrEmpty(notification?.Content))
                return;

            var attach = JsonConvert.DeserializeObject<MessageAttach>(notification.Content);
            // DeserializeObject returns null for JSON null, which is skipped. Malformed JSON
            // throws out of OnEvent.
            if (attach != null)
                observer.OnSysNotificationReceived(attach);
        }
    }
}
