// Stand-in for the Netease NIM SDK core types (not served here): request callbacks, observers, login status and options.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Netease.Nimlib.Sdk
{
    public interface IRequestCallback : IJavaObject, IJavaPeerable
    {
        void OnSuccess(Java.Lang.Object p0);
        void OnFailed(int p0);
        void OnException(Java.Lang.Throwable p0);
    }

    /// <summary>NIM's Observer&lt;T&gt;; the event is the observed object (a StatusCode, an IMMessage...).</summary>
    public interface IObserver : IJavaObject, IJavaPeerable
    {
        void OnEvent(Java.Lang.Object p0);
    }

    /// <summary>The login status reported to online status observers.</summary>
    [Register("com/netease/nimlib/sdk/StatusCode", DoNotGenerateAcw = true)]
    public sealed class StatusCode : Java.Lang.Enum
    {
        public static readonly StatusCode Unlogin = new StatusCode("UNLOGIN");
        public static readonly StatusCode Logined = new StatusCode("LOGINED");

        StatusCode(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Name = name; }

        public string Name { get; }

        public override string ToString() => Name;
    }

    [Register("com/netease/nimlib/sdk/SDKOptions", DoNotGenerateAcw = true)]
    public class SDKOptions : Java.Lang.Object
    {
        public string AppKey { get; set; }
    }
}

namespace Com.Netease.Nimlib.Sdk.Team.Model
{
    public interface ITeam : IJavaObject, IJavaPeerable
    {
        string Id { get; }
        string Name { get; }
    }
}

namespace Com.Netease.Nimlib.Sdk.Uinfo.Model
{
    [Register("com/netease/nimlib/sdk/uinfo/model/NimUserInfo", DoNotGenerateAcw = true)]
    public class NimUserInfo : Java.Lang.Object
    {
        public NimUserInfo(string account) { Account = account; }

        public string Account { get; }
        public string Name { get; set; }
        public string Avatar { get; set; }
    }
}

namespace Com.Netease.Nimlib.Sdk.Media.Record
{
    /// <summary>What a recording reports: ready, started (its file), finished (file and length in ms), or failed.</summary>
    public interface IAudioRecordCallback : IJavaObject, IJavaPeerable
    {
        void OnRecordReady();
        void OnRecordStart(Java.IO.File audioFile);
        void OnRecordSuccess(Java.IO.File audioFile, long audioLength);
        void OnRecordFail();
    }
}

namespace Com.Netease.Nimlib.Sdk.Media.Player
{
    /// <summary>What playback reports: prepared, position, completed, interrupted (stopped), or an error.</summary>
    public interface IOnPlayListener : IJavaObject, IJavaPeerable
    {
        void OnPrepared();
        void OnPlaying(long curPosition);
        void OnCompletion();
        void OnInterrupt();
        void OnError(string error);
    }
}
