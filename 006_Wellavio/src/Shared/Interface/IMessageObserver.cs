/*
 * Observer contract with a settable MessageType, receiving chat Message objects and system
 * notification attachments.
 */
using Wellavio.Shared.Model;

namespace Wellavio.Shared.Interface
{
    public interface IMessageObserver
    {
        MessageType MessageType { get; set; }
        void OnMessageReceived(Message message);
        void OnSysNotificationReceived(MessageAttach attach);
    }
}
