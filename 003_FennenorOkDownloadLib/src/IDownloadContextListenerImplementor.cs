/*
 * Relays download-context callbacks from a Java peer to .NET: each callback wraps its arguments in
 * event args and raises the matching handler with the stored sender.
 */
using Android.Runtime;
using System;
using Fennenor.OkDownloadLib.Core.Cause;

namespace Fennenor.OkDownloadLib
{
    [Register("mono/com/fennenor/okdownload/DownloadContextListenerImplementor")]
    internal sealed class IDownloadContextListenerImplementor : Java.Lang.Object,
        IDownloadContextListener,
        IJavaObject
    {
        object sender;
        /// <summary>
        /// The Java peer is created through the registered class name and a no-argument constructor
        /// signature, and FinishCreateInstance must follow StartCreateInstance.
        /// </summary>
        public IDownloadContextListenerImplementor(object sender) : base(
            JNIEnv.StartCreateInstance("mono/com/fennenor/okdownload/DownloadContextListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }
        public EventHandler<QueueEndEventArgs> QueueEndHandler;
        public void QueueEnd(DownloadContext context)
        {
            // With no handler attached, the callback is dropped.
            this.QueueEndHandler?.Invoke(this.sender, new QueueEndEventArgs(context));
        }
        public EventHandler<TaskEndEventArgs> TaskEndHandler;
        public void TaskEnd(DownloadContext context, DownloadTask task, EndCause cause, Java.Lang.Exception realCause, int remainCount)
        {
            this.TaskEndHandler?.Invoke(this.sender, new TaskEndEventArgs(context, task, cause, realCause, remainCount));
        }
        /// <summary>
        /// True only when both handlers are null; value is dereferenced, so it must not be null.
        /// </summary>
        internal static bool __IsEmpty(IDownloadContextListenerImplementor value)
        {
            return value.QueueEndHandler == null &&
                value.TaskEndHandler == null;
        }

    }
}
