namespace Wellavio.Shared.Model
{
    //消息类型
    public enum MessageType
    {
        /// <summary>
        /// Unknown is -1, so 0 already means Text.
        /// </summary>
        Unknown = -1,

        Text = 0,

        Image = 1,

        Audio = 2,

        Video = 3,

        Location = 4,

        Notification = 5,

        File = 6,

        AvChat = 7,

        /// <summary>
        /// The values skip from 7 to 10, and System and Custom sit far apart.
        /// </summary>
        Tip = 10,

        System = 99,

        Custom = 100,

        /// <summary>
        /// All is a filter value, not a real message kind.
        /// </summary>
        All = 101,

        /// <summary>
        /// Server messages to a class room, to one user, or to everyone.
        /// </summary>
        Room = 102,

        Direct = 103,

        Broadcast = 104,
    }
}
