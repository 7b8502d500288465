using Com.Aimnext.Nim.Api;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Passes what the chat screen reports to the callback of the page that opened it.
    /// </summary>
    class SessionObserveCallback : Java.Lang.Object, ISessionObserveCallback
    {
        public void OnSessionClosed(string sessionId)
        {
            DroidMessagingManager.OnSessionClosed(sessionId);
        }

        public void OnCommentCompleted(string dataId, string comment)
        {
            DroidMessagingManager.OnCommentCompleted(dataId, comment);
        }
    }
}
