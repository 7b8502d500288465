/*
 * Called with an account when a session closes, and with a data id and text when a comment
 * completes.
 */
using System;

namespace Wellavio.Shared.Interface
{
    public interface ISessionClosedCallback
    {
        void OnSessionClosed(String account);
        void OnCommentComplete(String dataId, String comment);
    }
}
