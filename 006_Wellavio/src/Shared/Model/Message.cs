using System.Collections.Generic;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// A chat message. Content is the text, or the file of an audio message; Time is in
    /// milliseconds. RemoteExtention carries extra fields sent with the message.
    /// </summary>
    public class Message
    {
        public string SessionId { get; set; }

        public string FromAccount { get; set; }

        public string Nick { get; set; }

        public bool IsTeamMessage { get; set; }

        public MessageType MsgType { get; set; }

        public string Content { get; set; }

        public long Time { get; set; }

        public Dictionary<string, string> RemoteExtention { get; set; } = new Dictionary<string, string>();
    }
}
