// Stand-in for the Netease NIM message types (not served here): messages, recent contacts and their builders, kept in memory.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Netease.Nimlib.Sdk.Msg.Constant;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Java.Interop;

namespace Com.Netease.Nimlib.Sdk.Msg.Constant
{
    [Register("com/netease/nimlib/sdk/msg/constant/MsgTypeEnum", DoNotGenerateAcw = true)]
    public sealed class MsgTypeEnum : Java.Lang.Enum
    {
        /// <summary>
        /// Only three message types exist in this stub; NIM's MsgTypeEnum also has others, such as
        /// video, location, file and custom.
        /// </summary>
        public static readonly MsgTypeEnum Text = new MsgTypeEnum(0);
        public static readonly MsgTypeEnum Image = new MsgTypeEnum(1);
        public static readonly MsgTypeEnum Audio = new MsgTypeEnum(2);

        MsgTypeEnum(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Value = value; }

        public int Value { get; }
    }

    [Register("com/netease/nimlib/sdk/msg/constant/SessionTypeEnum", DoNotGenerateAcw = true)]
    public sealed class SessionTypeEnum : Java.Lang.Enum
    {
        /// <summary>
        /// Only P2P and team sessions exist in this stub; NIM's SessionTypeEnum also has others,
        /// such as chat room and system.
        /// </summary>
        public static readonly SessionTypeEnum P2p = new SessionTypeEnum(0);
        public static readonly SessionTypeEnum Team = new SessionTypeEnum(1);

        SessionTypeEnum(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Value = value; }

        public int Value { get; }
    }
}

namespace Com.Netease.Nimlib.Sdk.Msg.Model
{
    /// <summary>A message. Content is the text, or the file of an image or audio message; Time is in milliseconds.</summary>
    public interface IMMessage : Java.IO.ISerializable
    {
        string Uuid { get; }
        string SessionId { get; }
        SessionTypeEnum SessionType { get; }
        MsgTypeEnum MsgType { get; }
        string Content { get; }
        string FromAccount { get; }
        string FromNick { get; }
        long Time { get; }
        IDictionary<string, Java.Lang.Object> RemoteExtension { get; set; }
    }

    /// <summary>The last message of a session, by the other side's account (P2P) or the team id.</summary>
    [Register("com/netease/nimlib/sdk/msg/model/RecentContact", DoNotGenerateAcw = true)]
    public sealed class RecentContact : Java.Lang.Object
    {
        internal RecentContact(IMMessage message)
        {
            ContactId = message.SessionId;
            SessionType = message.SessionType;
            MsgType = message.MsgType;
            Content = message.Content;
            FromAccount = message.FromAccount;
            FromNick = message.FromNick;
            Time = message.Time;
        }

        public string ContactId { get; }
        public SessionTypeEnum SessionType { get; }
        public MsgTypeEnum MsgType { get; }
        public string Content { get; }
        public string FromAccount { get; }
        public string FromNick { get; }
        public long Time { get; }
    }

    /// <summary>A notification the app's server sends through IM; Content is its text (the server's JSON).</summary>
    [Register("com/netease/nimlib/sdk/msg/model/CustomNotification", DoNotGenerateAcw = true)]
    public class CustomNotification : Java.Lang.Object
    {
        public string Content { get; set; }
    }

    sealed class NimMessage : Java.Lang.Object, IMMessage
    {
        public NimMessage(string sessionId, SessionTypeEnum sessionType, MsgTypeEnum msgType, string content)
        {
            Uuid = Guid.NewGuid().ToString("N");
            SessionId = sessionId;
            SessionType = sessionType;
            MsgType = msgType;
            Content = content;
            Time = Java.Lang.JavaSystem.CurrentTimeMillis();
        }

        public string Uuid { get; }
        public string SessionId { get; }
        public SessionTypeEnum SessionType { get; }
        public MsgTypeEnum MsgType { get; }
        public string Content { get; }
        public string FromAccount { get; set; }
        public string FromNick { get; set; }
        public long Time { get; set; }
        public IDictionary<string, Java.Lang.Object> RemoteExtension { get; set; }
    }
}

namespace Com.Netease.Nimlib.Sdk.Msg
{
    /// <summary>Decides which messages observers do not hear of.</summary>
    public interface IMMessageFilter : IJavaObject, IJavaPeerable
    {
        bool ShouldIgnore(IMMessage message);
    }

    [Register("com/netease/nimlib/sdk/msg/MessageBuilder", DoNotGenerateAcw = true)]
    public class MessageBuilder : Java.Lang.Object
    {
        public static IMMessage CreateTextMessage(string sessionId, SessionTypeEnum sessionType, string text) =>
            new NimMessage(sessionId, sessionType, MsgTypeEnum.Text, text);

        /// <summary>
        /// In this stub the duration is ignored and the file's path becomes Content, unlike NIM,
        /// which keeps the file and the duration in the message's audio attachment.
        /// </summary>
        public static IMMessage CreateAudioMessage(string sessionId, SessionTypeEnum sessionType, Java.IO.File file, long duration) =>
            new NimMessage(sessionId, sessionType, MsgTypeEnum.Audio, file.Path);

        internal static IMMessage CreateImageMessage(string sessionId, SessionTypeEnum sessionType, string path) =>
            new NimMessage(sessionId, sessionType, MsgTypeEnum.Image, path);
    }
}
