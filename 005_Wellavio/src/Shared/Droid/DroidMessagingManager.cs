/*
 * Bridges the shared messaging interface to the native NIM chat SDK on Android, and registers it
 * with the Forms dependency service. Static Setup configures the SDK and the icon map before any
 * instance exists. Init then initializes the SDK once and registers observers, and Release logs
 * out and tears down the recorder, player and SDK so that Init can run again. The session-opening
 * methods store a page's close callback in one static weak reference, which the static
 * OnSessionClosed and OnCommentCompleted hooks read. Native request results come back through
 * small Java callback wrappers that hold the shared callbacks only weakly.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Com.Aimnext.Nim.Api;
using Com.Aimnext.Nim.Uikit.Utils.Helper;
using Com.Netease.Nim.Uikit.Api;
using Com.Netease.Nimlib.Sdk;
using Com.Netease.Nimlib.Sdk.Media.Player;
using Com.Netease.Nimlib.Sdk.Media.Record;
using Com.Netease.Nimlib.Sdk.Msg;
using Com.Netease.Nimlib.Sdk.Msg.Constant;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Com.Netease.Nimlib.Sdk.Team.Model;
using Com.Netease.Nimlib.Sdk.Uinfo.Model;
using Java.IO;
using Java.Lang;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared;
using Wellavio.Teacher.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Message = Wellavio.Shared.Model.Message;
using IRequestCallback = Wellavio.Shared.Interface.IRequestCallback;

[assembly: Dependency(typeof(Wellavio.Shared.Droid.DroidMessagingManager))]
namespace Wellavio.Shared.Droid
{
    public class DroidMessagingManager : IMessagingManager
    {
        private bool _initialized;
        /// <summary>
        /// Static and single: opening another session with a callback replaces the previous one,
        /// and OnSessionClosed clears it. The weak reference lets a closed page be collected even
        /// if no session close ever arrives.
        /// </summary>
        private static WeakReference<ISessionClosedCallback> _sessionClosedCallbackReference = null;
      
        /// <summary>
        /// The recorder and player listeners are kept and reused across calls, so the native side
        /// keeps receiving the same object. The Release methods null them, so the next call builds
        /// fresh ones.
        /// </summary>
        private CustomAudioRecordCallback _audioRecordCallback = null;
        private CustomAudioPlayListener _audioPlayListener = null;

        public IMessageObserver MessageObserver { get; set; }

        /// <summary>
        /// Must run before Init. It registers the SDK configuration and the notification channel,
        /// then maps string keys used by the UI helper library to drawable resource ids, boxed as
        /// Java Integers.
        /// </summary>
        public static void Setup()
        {
            var context = Platform.AppContext;
            NimApi.ConfigSDK(context, NimSDKOptionConfig.GetSDKOptions(context), true);
            NotificationChannelCompat26.CreateNIMMessageNotificationChannel(context);
            var resDict = new Dictionary<string, Integer>();
            resDict.Add("input_emotion", Integer.ValueOf(Resource.Drawable.nim_message_input_edittext_emoji));
            resDict.Add("input_keyboard", Integer.ValueOf(Resource.Drawable.nim_message_input_edittext_keyboard));
            resDict.Add("input_plus", Integer.ValueOf(Resource.Drawable.nim_message_input_edittext_plus));
            resDict.Add("input_voice", Integer.ValueOf(Resource.Drawable.nim_message_input_edittext_voice));
            resDict.Add("avatar_student", Integer.ValueOf(Resource.Drawable.mini_avatar));
            resDict.Add("avatar_teacher", Integer.ValueOf(Resource.Drawable.india));
            AimCache.SetResourceMap(resDict);
        }

        public void Init()
        {
            // Guards against registering the observers twice. Release resets the flag, so a later
            // Init registers them again.
            if (!_initialized)
            {
                NimApi.InitSDKDelay(NimSDKOptionConfig.GetUIKitOptions(Platform.AppContext), new CustomMessageFilter());
                NimApi.RegisterOnlineStatusObserver(new OnlineStateChangedCallback());
                NimApi.RegisterCustomMessageObserver(new CustomMessageObserver(this));
                NimApi.RegisterCustomNotificationObserver(new CustomNotificationObserver(this));
                _initialized = true;
            }
        }

        public void Release()
        {
            // Logout runs even when the SDK was never initialized; the teardown below runs only
            // after Init has set the flag.
            Logout();
            if (_initialized)
            {
                ReleaseRecorder();
                ReleaseAudioPlayer();
                NimApi.Release();
                _initialized = false;
            }
        }

        public void Login(IRequestCallback callback)
        {
            // Logs in with the current login's id and token. The outcome reaches callback through
            // a weakly held wrapper, so it is dropped if callback has already been collected.
            NimApi.Login(LoginInfo.Current.Id, LoginInfo.Current.Token, new CommonNativeCallback(callback));
        }

        public void Logout()
        {
            NimApi.Logout();
            var notificationManager = Platform.AppContext.GetSystemService(Context.NotificationService) as NotificationManager;
            // Cancels every notification the app has posted, not only chat ones.
            notificationManager.CancelAll();
        }

        public void SendImageToSession(IRequestCallback callback, string path, string id, bool isTeam)
        {
            NimApi.SendMessage(id, path, MsgTypeEnum.Image, isTeam ? SessionTypeEnum.Team : SessionTypeEnum.P2p, new CommonNativeCallback(callback));
        }

        /// <summary>
        /// Every built message uses the P2P session type. Entries that are neither text nor audio
        /// produce no message and are skipped, so the sent list can be shorter than messages.
        /// </summary>
        public void SendMessageBatch(List<Message> messages, IRequestCallback callback)
        {
            var list = new List<IMMessage>();
            foreach (var i in messages)
            {
                IMMessage m = null;
                if (i.MsgType == MessageType.Text)
                {
                    m = MessageBuilder.CreateTextMessage(i.SessionId, SessionTypeEnum.P2p, i.Content);
                }
                else if (i.MsgType == MessageType.Audio)
                {
                    // For audio messages, Content is read as a file path.
                    m = MessageBuilder.CreateAudioMessage(i.SessionId, SessionTypeEnum.P2p,
                        new File(i.Content), i.Time);
                    // Remote extension values are wrapped as Java strings so that the native map
                    // accepts them.
                    m.RemoteExtension = i.RemoteExtention.ToDictionary(x => x.Key, y => new Java.Lang.String(y.Value).JavaCast<Java.Lang.Object>());
                }
                if (m != null)
                    list.Add(m);
            }

            NimApi.SendMessageBatch(list, new CommonNativeCallback(callback));
        }

        public void SetPushNotificationEnable(bool enable)
        {
            NimApi.EnableNotification(enable);
        }

        /// <summary>
        /// async void, so the caller cannot await it. When the account is not active, nothing
        /// happens and scc is not stored. A denied permission only shows a toast; the session still
        /// opens.
        /// </summary>
        public async void StartP2PSession(string id, string comment, ISessionClosedCallback scc, string nickName = null)
        {
            if (!LoginInfo.Current.Actived)
                return;
            if (!await RequestAudioRecordPermission())
            {
                Toast.MakeText(Platform.CurrentActivity, "获取权限失败，可能无法发送语音消息", ToastLength.Short).Show();
            }
            // A null scc leaves any earlier stored callback in place.
            if (scc != null)
                _sessionClosedCallbackReference = new WeakReference<ISessionClosedCallback>(scc);
            NimApi.StartP2PSession(Platform.CurrentActivity, id, comment, new SessionObserveCallback());
        }

        public async void StartTeamSession(string id, string comment, ISessionClosedCallback scc)
        {
            if (!LoginInfo.Current.Actived)
                return;
            if (!await RequestAudioRecordPermission())
            {
                Toast.MakeText(Platform.CurrentActivity, "获取权限失败，可能无法发送语音消息", ToastLength.Short).Show();
            }
            if (scc != null)
                _sessionClosedCallbackReference = new WeakReference<ISessionClosedCallback>(scc);
            NimApi.StartTeamSession(Platform.CurrentActivity, id, comment, new SessionObserveCallback());
        }

        public void UpdateAvatar(string avatarPath, IRequestCallback callback)
        {
            NimApi.UpdateAvatar(avatarPath, new UpdateUserInfoCallback(callback));
        }

        public void UpdateUserName(string name, IRequestCallback callback)
        {
            NimApi.UpdateName(name, new UpdateUserInfoCallback(callback));
        }

        /// <summary>
        /// Maps whatever NimApi.GetUserInfo returns at once to avatar, name and account, or returns
        /// null when it gives nothing. The wrapped callback is passed along to that call.
        /// </summary>
        public MessageItemInfo GetUserInfo(string id, IRequestUserInfoCallback callback)
        {
            var user = NimApi.GetUserInfo(id, new RequestUserInfoCallbackWrapper(callback));
            if (user != null)
            {
                return new MessageItemInfo()
                {
                    Avatar = user.Avatar,
                    Name = user.Name,
                    Account = user.Account
                };
            }
            return null;
        }

        public void StartRecording(string uuid, IAudioMessageRecordCallback callback)
        {
            //We Need To Keep Screen On, In  Case Messy Status Bar Interrupt The Audio Recording Process
            DeviceDisplay.KeepScreenOn = true;
            // The first call creates the shared callback. Later calls retarget it to the new uuid
            // and callback instead of creating another.
            if (_audioRecordCallback == null)
                _audioRecordCallback = new CustomAudioRecordCallback(uuid, callback);
            else
            {
                _audioRecordCallback.Uuid = uuid;
                _audioRecordCallback.Callback = callback;
            }
            NimApi.StartRecording(Platform.CurrentActivity, _audioRecordCallback);
        }

        public void StopRecording()
        {
            // Undoes the KeepScreenOn set in StartRecording.
            DeviceDisplay.KeepScreenOn = false;
            NimApi.StopRecording(false);
        }

        public void ReleaseRecorder()
        {
            _audioRecordCallback = null;
            NimApi.ReleaseRecorder();
        }

        public void PlayAudio(string file, IAudioPlayingListener listener, string id)
        {
            // Same reuse as the recorder callback: id and listener are swapped on the existing
            // instance.
            if (_audioPlayListener == null)
                _audioPlayListener = new CustomAudioPlayListener(id, listener);
            else
            {
                _audioPlayListener.CurrentId = id;
                _audioPlayListener.Callback = listener;
            }
            NimApi.PlayAudio(Platform.CurrentActivity, file, _audioPlayListener);
        }

        public void StopAudio()
        {
            NimApi.StopAudio();
        }

        public void ReleaseAudioPlayer()
        {
            _audioPlayListener = null;
            NimApi.ReleaseAudioPlayer();
        }

        public Message GetUserRecentMsg(string account)
        {
            var recentContact = NimApi.GetRecentContactFromLocal(account);
            if (recentContact == null)
                return null;
            var recentMessage = new Message()
            {
                SessionId = recentContact.ContactId,
                FromAccount = recentContact.FromAccount,
                MsgType = (MessageType)recentContact.MsgType.Value,
                Content = recentContact.Content,
                Time = recentContact.Time,
                Nick = recentContact.FromNick,
                IsTeamMessage = recentContact.SessionType == SessionTypeEnum.Team
            };
            // For team conversations, the nick becomes the team name. It falls back to the team id
            // when the name is empty, and to the contact id when the team is not found.
            if (recentMessage.IsTeamMessage)
            {
                var team = NimUIKit.TeamProvider.GetTeamById(recentContact.ContactId);
                if (team == null)
                    recentMessage.Nick = recentContact.ContactId;
                else
                    recentMessage.Nick = string.IsNullOrEmpty(team.Name) ? team.Id : team.Name;
            }
            return recentMessage;
        }

        public void BackApplication()
        {
            // With false, Android moves the task back only if the current activity is the root of
            // its task.
            Platform.CurrentActivity.MoveTaskToBack(false);
        }

        /// <summary>
        /// Checks the microphone first and storage write second, requesting each only when it is
        /// not already granted. The first denial returns false, so storage is never asked for when
        /// the microphone is refused.
        /// </summary>
        public async Task<bool> RequestAudioRecordPermission()
        {
            var microphoneStatus = await Permissions.CheckStatusAsync<Permissions.Microphone>();
            if (microphoneStatus != PermissionStatus.Granted)
            {
                microphoneStatus = await Permissions.RequestAsync<Permissions.Microphone>();
                if (microphoneStatus != PermissionStatus.Granted)
                    return false;
            }
            var flag = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
            if (flag != PermissionStatus.Granted)
            {
                flag = await Permissions.RequestAsync<Permissions.StorageWrite>();
                if (flag != PermissionStatus.Granted)
                    return false;
            }
            return true;
        }

        public void RequestEnableNotify()
        {
            NotificationRequestHelper.RequestNotification(Platform.AppContext, NotificationChannelCompat26.NIMChannelId);
        }

        internal static void OnSessionClosed(string id)
        {
            // Forwards to the stored page callback while it is alive; otherwise it raises
            // GlobalData's read-message event for id. Either way the stored reference is cleared
            // afterwards, so each callback fires for only one close.
            if (_sessionClosedCallbackReference != null && _sessionClosedCallbackReference.TryGetTarget(out ISessionClosedCallback scs))
            {
                scs.OnSessionClosed(id);
            }
            else
            {
                // If This Is Not Inited By Page, Then We Need To Remove
                GlobalData.Current.RaiseReadMessage(id, true);
            }
            _sessionClosedCallbackReference = null;
        }

        internal static void OnCommentCompleted(string id, string comment)
        {
            // Unlike OnSessionClosed, this keeps the stored reference, so several comments can
            // reach the same page.
            if (_sessionClosedCallbackReference != null && _sessionClosedCallbackReference.TryGetTarget(out ISessionClosedCallback scs))
            {
                scs.OnCommentComplete(id, comment);
            }
        }

        /// <summary>
        /// Reads the message carried by a NIM notification intent and opens its P2P or team session
        /// on the main thread, returning true once one is scheduled. It returns false when the
        /// extra is missing, has another session type or fails the cast. Sessions opened here pass
        /// a null callback, so their close falls to the GlobalData branch unless an earlier
        /// callback is still stored.
        /// </summary>
        internal static bool StartChatFromIntent(Intent intent)
        {
            try
            {
                var c = intent.GetSerializableExtra("com.netease.nim.EXTRA.NOTIFY_CONTENT").JavaCast<IMMessage>();
                if (c != null)
                {
                    if (c.SessionType == SessionTypeEnum.P2p)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DependencyService.Get<IMessagingManager>().StartP2PSession(c.SessionId, null, null);
                        });
                        return true;
                    }
                    if (c.SessionType == SessionTypeEnum.Team)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DependencyService.Get<IMessagingManager>().StartTeamSession(c.SessionId, null, null);
                        });
                        return true;
                    }
                }
            }
            catch (System.InvalidCastException)
            {
            }
            return false;
        }
    }

    /// <summary>
    /// Adapts the native request callback to the shared one. It holds that callback weakly so a
    /// collected page is not kept alive, and reduces exceptions to their message text.
    /// </summary>
    class CommonNativeCallback : Java.Lang.Object, Com.Netease.Nimlib.Sdk.IRequestCallback
    {
        readonly WeakReference<IRequestCallback> _callback;
        public CommonNativeCallback(IRequestCallback callback)
        {
            _callback = new WeakReference<IRequestCallback>(callback);
        }

        public void OnException(Throwable p0)
        {
            if (_callback.TryGetTarget(out var c))
            {
                c.OnException(p0.Message);
            }
        }

        public void OnFailed(int p0)
        {
            if (_callback.TryGetTarget(out var c))
            {
                c.OnFailed(p0);
            }
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            if (_callback.TryGetTarget(out var c))
            {
                c.OnSuccess(p0);
            }
        }
    }

    /// <summary>
    /// Same forwarding as CommonNativeCallback, used for avatar and name updates.
    /// </summary>
    class UpdateUserInfoCallback : Java.Lang.Object, Com.Netease.Nimlib.Sdk.IRequestCallback
    {
        readonly WeakReference<IRequestCallback> _callback;
        public UpdateUserInfoCallback(IRequestCallback callback)
        {
            _callback = new WeakReference<IRequestCallback>(callback);
        }

        public void OnException(Throwable p0)
        {
            if (_callback.TryGetTarget(out var c))
            {
                c.OnException(p0.Message);
            }
        }

        public void OnFailed(int p0)
        {
            if (_callback.TryGetTarget(out var c))
            {
                c.OnFailed(p0);
            }
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            if (_callback.TryGetTarget(out var c))
            {
                c.OnSuccess(p0);
            }
        }
    }
}
