/*
 * Receives chat messages and system notifications and forwards them to GlobalData events. Chat
 * messages of six types are forwarded with a true flag, and every other type is dropped. Only
 * server-type notifications are handled. Account stop and activation also refresh LoginInfo.
 * Class-related notifications also raise RaiseClassListChanged(0, true).
 */
using System;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Teacher.Core
{
    public class ServerMessageObserver : IMessageObserver
    {
        /// <summary>
        /// Set to All by default.
        /// </summary>
        public MessageType MessageType { get; set; } = MessageType.All;

        public void OnMessageReceived(Message message)
        {
            // Only text, picture, voice, room, direct and broadcast messages are forwarded; other types are ignored.
            switch (message.MsgType)
            {
                case MessageType.Text:
                case MessageType.Image:
                case MessageType.Audio:
                case MessageType.Room:
                case MessageType.Direct:
                case MessageType.Broadcast:
                    GlobalData.Current.RaiseUserMessageComming(message, true);
                    break;
            }
        }

        public void OnSysNotificationReceived(MessageAttach attach)
        {
            // Notifications that are not server type return here with no event raised.
            if (attach.Type != ImMessageType.Server)
            {
                return;
            }

            switch (attach.SubType)
            {
                // LoginInfo.Update(true) follows the notification event, so listeners may still
                // see the old account state.
                case ImMessageSubType.AccountStop:
                case ImMessageSubType.AccountActive:
                    GlobalData.Current.RaiseNotifyMessageComming(attach);
                    LoginInfo.Update(true);
                    break;
                case ImMessageSubType.CommonMessage:
                case ImMessageSubType.AddStudent:
                case ImMessageSubType.RemoveStudent:
                case ImMessageSubType.ClassAdmin:
                case ImMessageSubType.RequestVip:
                    GlobalData.Current.RaiseNotifyMessageComming(attach);
                    break;
                // These notifications also raise a class-list change, so listeners can reload the
                // list.
                case ImMessageSubType.ClassGas:
                case ImMessageSubType.CloseClass:
                case ImMessageSubType.ClassAdminResult:
                    GlobalData.Current.RaiseNotifyMessageComming(attach);
                    GlobalData.Current.RaiseClassListChanged(0, true);
                    break;
            }
        }
    }
}
