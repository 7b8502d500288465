namespace Wellavio.Shared.Model
{
    /// <summary>
    /// A notice pushed by the server; Data is its payload (usually the id of what it is about).
    /// </summary>
    public class MessageAttach
    {
        public ImMessageType Type { get; set; }

        public ImMessageSubType SubType { get; set; }

        public string Data { get; set; }
    }
}
