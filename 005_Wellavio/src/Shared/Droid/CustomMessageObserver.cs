/*
 * Turns each IM message the SDK observes into the shared Message model and passes it to the
 * observer DroidMessagingManager holds at that moment. The observer is read again on every event,
 * so setting it later takes effect without registering again. The type filter runs after
 * conversion.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Com.Netease.Nimlib.Sdk;
using Com.Netease.Nimlib.Sdk.Msg.Constant;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Wellavio.Shared.Model;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Hands each IM message to the manager's MessageObserver, when its MessageType is All or the
    /// message's type.
    /// </summary>
    class CustomMessageObserver : Java.Lang.Object, IObserver
    {
        readonly DroidMessagingManager _manager;

        public CustomMessageObserver(DroidMessagingManager manager)
        {
            _manager = manager;
        }

        public void OnEvent(Java.Lang.Object p0)
        {
            var observer = _manager.MessageObserver;
            var m = p0.JavaCast<IMMessage>();
            // While no observer is set, nothing is converted.
            if (observer == null || m == null)
                return;

            // The SDK's numeric type value is cast straight to MessageType, so the filter below
            // depends on the two sharing values.
            var message = new Message()
            {
                SessionId = m.SessionId,
                FromAccount = m.FromAccount,
                Nick = m.FromNick,
                MsgType = (MessageType)m.MsgType.Value,
                Content = m.Content,
                Time = m.Time,
                IsTeamMessage = m.SessionType == SessionTypeEnum.Team
            };
            if (m.RemoteExtension != null)
                message.RemoteExtention = m.RemoteExtension.ToDictionary(x => x.Key, y => y.Value?.ToString());

            // Types the observer did not ask for are converted and then discarded.
            if (observer.MessageType == MessageType.All || observer.MessageType == message.MsgType)
                observer.OnMessageReceived(message);
        }
    }
}
