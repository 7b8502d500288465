/*
 * Session kinds P2P 0 and Team 1, plus notification and request kinds from 10001 to 10003.
 */
namespace Wellavio.Shared.Model
{
    //消息会话类型
    public enum SessionType
    {
        P2P = 0,

        Team = 1,

        SystemNotify = 10001,
        RequestAdmin = 10002,
        RequestVip = 10003,
    }
}
