/*
 * Messaging contract covering init and release, login and logout, push settings, profile updates,
 * peer and team sessions, sending images and message batches, audio recording and playback, and
 * permission requests. Most results come back through callback interfaces. GetUserInfo also
 * returns a MessageItemInfo directly, GetUserRecentMsg returns a Message, and
 * RequestAudioRecordPermission returns a Task<bool>.
 */
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Wellavio.Shared.Interface
{
    public interface IMessagingManager
    {
        IMessageObserver MessageObserver { get; set; }
        void Init();
        void Release();
        void Login(IRequestCallback callback);
        void Logout();
        void SetPushNotificationEnable(bool enable);
        void UpdateAvatar(string avatarPath, IRequestCallback callback);
        MessageItemInfo GetUserInfo(string id, IRequestUserInfoCallback callback);
        void UpdateUserName(string name, IRequestCallback callback);
        /// <summary>
        /// nickName is optional and defaults to null; StartTeamSession has no such parameter.
        /// </summary>
        void StartP2PSession(string id, string comment, ISessionClosedCallback scs, string nickName = null);
        void StartTeamSession(string id, string comment, ISessionClosedCallback scs);
        void SendImageToSession(IRequestCallback callback, string path, string id, bool isTeam);
        void SendMessageBatch(List<Message> messages, IRequestCallback callback);
        /// <summary>
        /// The uuid here is the same key that each IAudioMessageRecordCallback method receives.
        /// </summary>
        void StartRecording(string uuid, IAudioMessageRecordCallback callback);
        void StopRecording();
        void ReleaseRecorder();
        /// <summary>
        /// The id here matches the id parameter that each IAudioPlayingListener method receives.
        /// </summary>
        void PlayAudio(string file, IAudioPlayingListener listener, string id);
        void StopAudio();
        void ReleaseAudioPlayer();
        Message GetUserRecentMsg(string account);
        void BackApplication();
        Task<bool> RequestAudioRecordPermission();
        void RequestEnableNotify();
    }
}
