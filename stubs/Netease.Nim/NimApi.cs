// Stand-in for the Aimnext NIM wrapper (not served here): login, sessions, messages and recent contacts, NIM's cloud in the server stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Netease.Nimlib.Sdk;
using Com.Netease.Nimlib.Sdk.Media.Player;
using Com.Netease.Nimlib.Sdk.Media.Record;
using Com.Netease.Nimlib.Sdk.Msg;
using Com.Netease.Nimlib.Sdk.Msg.Constant;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Com.Netease.Nimlib.Sdk.Uinfo.Model;
using Com.Netease.Nim.Uikit.Api;
using Java.Interop;

namespace Com.Aimnext.Nim.Api
{
    /// <summary>What the chat UI of a session reports: the session was closed, or the comment it was opened with was sent.</summary>
    public interface ISessionObserveCallback : IJavaObject, IJavaPeerable
    {
        void OnSessionClosed(string sessionId);
        void OnCommentCompleted(string dataId, string comment);
    }

    /// <summary>
    /// The IM of this device. Login succeeds for any account; a sent message is kept in its session and becomes the
    /// session's recent contact, and the message observers hear of it. NIM's cloud stands in inside the server
    /// stand-in (WELLAVIO_SERVER, index.php's nim/*; without it the IM stays on the device): a sent message goes there
    /// for the other account or the team's members, and while logged in the account's queue (the server's custom
    /// notifications, messages sent to it) is fetched every half second and each item handed to the observers; a
    /// message that arrives while the app is in the background is also posted as a notification.
    /// Callbacks arrive on the UI thread. There is no chat UI, recorder or player: a session is only recorded as open
    /// (the device shows it), recording fails and playing completes at once. A picture's file is not uploaded: others get its path.
    /// </summary>
    [Register("com/aimnext/nim/api/NimApi", DoNotGenerateAcw = true)]
    public class NimApi : Java.Lang.Object
    {
        /// <summary>NIM's code for a refused account or token.</summary>
        const int LoginRefused = 302;

        static readonly object sync = new object();
        static readonly Dictionary<string, List<IMMessage>> sessions = new Dictionary<string, List<IMMessage>>();
        static readonly Dictionary<string, RecentContact> recentContacts = new Dictionary<string, RecentContact>();
        static readonly Dictionary<string, NimUserInfo> users = new Dictionary<string, NimUserInfo>();
        static readonly List<IObserver> statusObservers = new List<IObserver>();
        static readonly List<IObserver> messageObservers = new List<IObserver>();
        static readonly List<IObserver> notificationObservers = new List<IObserver>();
        static IMMessageFilter messageFilter;
        static ISessionObserveCallback sessionCallback;
        static readonly HttpClient cloud = new HttpClient();
        static string token;
        /// <summary>Counts logins and logouts: a fetch of an earlier login stops.</summary>
        static int login;

        /// <summary>The account logged in, null when logged out.</summary>
        public static string Account { get; private set; }
        public static bool NotificationEnabled { get; private set; } = true;
        /// <summary>The session whose chat UI is open (P2P account or team id), null when none.</summary>
        public static string OpenSessionId { get; private set; }
        public static SessionTypeEnum OpenSessionType { get; private set; }

        public static void ConfigSDK(Context context, SDKOptions options, bool mainProcess) { }

        public static void InitSDKDelay(UIKitOptions options, IMMessageFilter filter) => messageFilter = filter;

        public static void RegisterOnlineStatusObserver(IObserver observer) => Register(statusObservers, observer);
        public static void RegisterCustomMessageObserver(IObserver observer) => Register(messageObservers, observer);
        public static void RegisterCustomNotificationObserver(IObserver observer) => Register(notificationObservers, observer);

        /// <summary>Drops the observers and the filter; the kept messages stay.</summary>
        public static void Release()
        {
            lock (sync)
            {
                statusObservers.Clear();
                messageObservers.Clear();
                notificationObservers.Clear();
                messageFilter = null;
            }
        }

        public static void Login(string account, string token, IRequestCallback callback)
        {
            if (string.IsNullOrEmpty(account))
            {
                Post(() => callback?.OnFailed(LoginRefused));
                return;
            }
            Account = account;
            NimApi.token = token;
            UserOf(account);
            Post(() => callback?.OnSuccess(new Java.Lang.String(account)));
            Notify(statusObservers, StatusCode.Logined);
            var current = ++login;
            Post(() => Fetch(current));
        }

        public static void Logout()
        {
            Account = null;
            login++;
        }

        public static void EnableNotification(bool enable) => NotificationEnabled = enable;

        public static void SendMessage(string sessionId, string content, MsgTypeEnum msgType, SessionTypeEnum sessionType, IRequestCallback callback)
        {
            var message = msgType == MsgTypeEnum.Image
                ? MessageBuilder.CreateImageMessage(sessionId, sessionType, content)
                : MessageBuilder.CreateTextMessage(sessionId, sessionType, content);
            Send(new[] { message }, callback, (Java.Lang.Object)message);
        }

        public static void SendMessageBatch(IList<IMMessage> messages, IRequestCallback callback) => Send(messages, callback, null);

        /// <summary>The messages of a session, oldest first.</summary>
        public static IList<IMMessage> GetSessionMessages(string sessionId)
        {
            lock (sync)
                return sessions.TryGetValue(sessionId, out var list) ? list.ToList() : new List<IMMessage>();
        }

        public static RecentContact GetRecentContactFromLocal(string account)
        {
            lock (sync)
                return recentContacts.TryGetValue(account, out var contact) ? contact : null;
        }

        public static void StartP2PSession(Context context, string account, string comment, ISessionObserveCallback callback) =>
            OpenSession(account, SessionTypeEnum.P2p, callback);

        public static void StartTeamSession(Context context, string teamId, string comment, ISessionObserveCallback callback) =>
            OpenSession(teamId, SessionTypeEnum.Team, callback);

        /// <summary>Host: the user leaves the open chat; its callback hears that the session closed.</summary>
        public static void CloseSession()
        {
            var id = OpenSessionId;
            var callback = sessionCallback;
            OpenSessionId = null;
            sessionCallback = null;
            if (id != null)
                callback?.OnSessionClosed(id);
        }

        /// <summary>Host: a custom notification from the app's server arrives; the notification observers hear of it.</summary>
        public static void ReceiveCustomNotification(string content) =>
            Notify(notificationObservers, new CustomNotification { Content = content });

        /// <summary>The user's info, made on first request (named by the account); the callback gets it as well.</summary>
        public static NimUserInfo GetUserInfo(string account, IRequestCallback callback)
        {
            if (string.IsNullOrEmpty(account))
                return null;
            var user = UserOf(account);
            Post(() => callback?.OnSuccess(user));
            return user;
        }

        /// <summary>Nothing is uploaded: the answer is the avatar's reference, its path.</summary>
        public static void UpdateAvatar(string avatarPath, IRequestCallback callback) => UpdateSelf(u => u.Avatar = avatarPath, callback, avatarPath);

        public static void UpdateName(string name, IRequestCallback callback) => UpdateSelf(u => u.Name = name, callback);

        /// <summary>There is no microphone here: the recording is ready, then fails.</summary>
        public static void StartRecording(Context context, IAudioRecordCallback callback)
        {
            Post(() =>
            {
                callback?.OnRecordReady();
                callback?.OnRecordFail();
            });
        }

        public static void StopRecording(bool cancel) { }

        public static void ReleaseRecorder() { }

        /// <summary>There is no speaker here: an existing file is prepared and completes at once; a missing one is an error.</summary>
        public static void PlayAudio(Context context, string file, IOnPlayListener listener)
        {
            Post(() =>
            {
                if (listener == null)
                    return;
                // A URL streams (as Android's player takes it); a local file must be there.
                if (!file.StartsWith("http://") && !file.StartsWith("https://") && !System.IO.File.Exists(file))
                {
                    listener.OnError("File not found: " + file);
                    return;
                }
                listener.OnPrepared();
                listener.OnCompletion();
            });
        }

        public static void StopAudio() { }

        public static void ReleaseAudioPlayer() { }

        static void Register(List<IObserver> observers, IObserver observer)
        {
            lock (sync)
            {
                if (observer != null && !observers.Contains(observer))
                    observers.Add(observer);
            }
        }

        static void Notify(List<IObserver> observers, Java.Lang.Object e)
        {
            IObserver[] targets;
            lock (sync)
                targets = observers.ToArray();
            foreach (var observer in targets)
                Post(() => observer.OnEvent(e));
        }

        /// <summary>Keeps sent messages (from this account) and hands them to the cloud; the callback hears when the cloud has them.</summary>
        static async void Send(IList<IMMessage> messages, IRequestCallback callback, Java.Lang.Object answer)
        {
            foreach (var message in messages)
            {
                if (message is NimMessage m)
                {
                    m.FromAccount = Account;
                    m.FromNick = UserOf(Account).Name;
                }
                Add(message);
            }
            try
            {
                foreach (var m in messages)
                {
                    var ext = m.RemoteExtension?.ToDictionary(x => x.Key, x => x.Value?.ToString());
                    await Cloud("send", ("session_id", m.SessionId), ("session_type", m.SessionType.Value.ToString()), ("msg_type", m.MsgType.Value.ToString()),
                        ("content", m.Content), ("time", m.Time.ToString()), ("ext", ext == null ? "" : JsonSerializer.Serialize(ext)));
                }
                Post(() => callback?.OnSuccess(answer));
            }
            catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException)
            {
                Post(() => callback?.OnException(new Java.Lang.Throwable(e.Message)));
            }
        }

        /// <summary>
        /// While this login lasts, fetches the account's queue from the cloud (on the UI thread) and hands each item on as
        /// it arrived: a notification to the notification observers, a message to its session as Add does. Then again
        /// half a second later; an unreachable cloud is tried again the same way.
        /// </summary>
        static async void Fetch(int current)
        {
            if (current != login || Looper.MainLooper == null)
                return;
            var account = Account;
            try
            {
                var items = await Cloud("pull");
                foreach (var item in items.EnumerateArray())
                {
                    if (Account != account)
                        break;
                    if (item.TryGetProperty("notification", out var content))
                        Notify(notificationObservers, new CustomNotification { Content = content.GetString() });
                    else if (item.TryGetProperty("message", out var m))
                    {
                        var message = Received(m);
                        Add(message);
                        // As the SDK does, a message that arrives while the app is in the background is posted as a
                        // notification; its tap hands the message to the app's activity.
                        if (NotificationEnabled && !Activity.AnyStarted)
                        {
                            var text = message.MsgType == MsgTypeEnum.Text ? message.Content : message.MsgType == MsgTypeEnum.Image ? "[图片]" : "[语音]";
                            ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService))
                                .Notify(message.FromNick + ": " + text, new Intent().PutExtra("com.netease.nim.EXTRA.NOTIFY_CONTENT", message));
                        }
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException)
            {
            }
            new Handler(Looper.MainLooper).PostDelayed(() => Fetch(current), 500);
        }

        static IMMessage Received(JsonElement m)
        {
            var ext = m.GetProperty("ext");
            return new NimMessage(m.GetProperty("session_id").GetString(),
                new[] { SessionTypeEnum.P2p, SessionTypeEnum.Team }.First(x => x.Value == m.GetProperty("session_type").GetInt32()),
                new[] { MsgTypeEnum.Text, MsgTypeEnum.Image, MsgTypeEnum.Audio }.First(x => x.Value == m.GetProperty("msg_type").GetInt32()),
                m.GetProperty("content").GetString())
            {
                FromAccount = m.GetProperty("from").GetString(),
                FromNick = m.GetProperty("nick").GetString(),
                Time = m.GetProperty("time").GetInt64(),
                RemoteExtension = ext.ValueKind == JsonValueKind.Object
                    ? ext.EnumerateObject().ToDictionary(x => x.Name, x => (Java.Lang.Object)new Java.Lang.String(x.Value.GetString()))
                    : null,
            };
        }

        /// <summary>
        /// Calls NIM's cloud (nim/&lt;action&gt; of the server stand-in) as this login (account and IM token) and answers its
        /// data. Without WELLAVIO_SERVER there is no cloud: the answer is empty. A refusal is an InvalidOperationException.
        /// </summary>
        static async System.Threading.Tasks.Task<JsonElement> Cloud(string action, params (string key, string value)[] fields)
        {
            var server = System.Environment.GetEnvironmentVariable("WELLAVIO_SERVER");
            if (string.IsNullOrWhiteSpace(server))
                return JsonDocument.Parse("[]").RootElement;
            var url = (server.EndsWith("/") ? server : server + "/") + "index.php?m=rest&c=nim&a=" + action;
            var form = new[] { ("accid", Account), ("token", token) }.Concat(fields).Select(x => new KeyValuePair<string, string>(x.Item1, x.Item2 ?? ""));
            using (var response = await cloud.PostAsync(url, new FormUrlEncodedContent(form)))
            {
                var answer = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
                if (answer.GetProperty("code").GetInt32() != 200)
                    throw new InvalidOperationException(answer.GetProperty("data").ToString());
                return answer.GetProperty("data");
            }
        }

        /// <summary>Keeps a message in its session, makes it the session's recent contact and tells the message observers.</summary>
        static void Add(IMMessage message)
        {
            lock (sync)
            {
                if (!sessions.TryGetValue(message.SessionId, out var list))
                    sessions[message.SessionId] = list = new List<IMMessage>();
                list.Add(message);
                recentContacts[message.SessionId] = new RecentContact(message);
            }
            if (messageFilter == null || !messageFilter.ShouldIgnore(message))
                Notify(messageObservers, (Java.Lang.Object)message);
        }

        static void OpenSession(string id, SessionTypeEnum type, ISessionObserveCallback callback)
        {
            OpenSessionId = id;
            OpenSessionType = type;
            sessionCallback = callback;
        }

        static NimUserInfo UserOf(string account)
        {
            lock (sync)
            {
                if (!users.TryGetValue(account, out var user))
                    users[account] = user = new NimUserInfo(account) { Name = account, Avatar = string.Empty };
                return user;
            }
        }

        static void UpdateSelf(Action<NimUserInfo> update, IRequestCallback callback, string answer = null)
        {
            if (Account == null)
            {
                Post(() => callback?.OnFailed(LoginRefused));
                return;
            }
            update(UserOf(Account));
            Post(() => callback?.OnSuccess(answer == null ? null : new Java.Lang.String(answer)));
        }

        /// <summary>Answers arrive on the UI thread, after the call returns, as the SDK delivers them.</summary>
        static void Post(Action action)
        {
            if (Looper.MainLooper != null)
                new Handler(Looper.MainLooper).Post(action);
            else
                action();
        }
    }
}
