/*
 * Adapts a Java download-listener interface to .NET events: the Java side calls the listener
 * methods on this object, and each call is turned into an EventArgs instance and passed to the
 * matching public delegate field. The constructor creates and binds the Java peer object and
 * stores the sender object that every event reports. Handlers are attached by assigning the
 * delegate fields, and __IsEmpty reports whether none are left.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

using Fennenor.OkDownloadLib.Core.Breakpoint;
using Fennenor.OkDownloadLib.Core.Cause;

namespace Fennenor.OkDownloadLib
{
    /// <summary>
    /// Binds this managed class to the named Java class, so Java code holding the peer can call the
    /// listener methods below.
    /// </summary>
    [Register("mono/com/fennenor/okdownload/DownloadListenerImplementor")]
    internal sealed class IDownloadListenerImplementor : Java.Lang.Object, IDownloadListener
    {
        /// <summary>
        /// The base call creates the Java object through its no-argument "()V" constructor, and
        /// TransferLocalRef hands that local JNI reference to this wrapper; FinishCreateInstance
        /// must then run on Handle to complete the Java constructor.
        /// </summary>
        public IDownloadListenerImplementor(object sender)
            : base(
                  JNIEnv.StartCreateInstance("mono/com/fennenor/okdownload/DownloadListenerImplementor", "()V"),
                  JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(Handle, "()V");
            // Kept so that handlers see this object, not the adapter, as the event source.
            this.sender = sender;
        }

        /// <summary>
        /// Returns true only when all eleven handler fields are null. Passing a null value throws
        /// NullReferenceException, because the fields are read without a check.
        /// </summary>
        internal static bool __IsEmpty(IDownloadListenerImplementor value)
        {
            return value.ConnectEndHandler == null &&
                value.ConnectStartHandler == null &&
                value.ConnectTrialEndHandler == null &&
                value.ConnectTrialStartHandler == null &&
                value.DownloadFromBeginningHandler == null &&
                value.DownloadFromBreakpointHandler == null &&
                value.FetchEndHandler == null &&
                value.FetchProgressHandler == null &&
                value.FetchStartHandler == null &&
                value.TaskEndHandler == null &&
                value.TaskStartHandler == null;
        }

        private readonly object sender;

        /// <summary>
        /// One delegate per callback; a null field means that callback is ignored, and several
        /// handlers can be combined into one field with delegate addition.
        /// </summary>
        public EventHandler<ConnectEndEventArgs> ConnectEndHandler;
        public EventHandler<ConnectStartEventArgs> ConnectStartHandler;
        public EventHandler<ConnectTrialEndEventArgs> ConnectTrialEndHandler;
        public EventHandler<ConnectTrialStartEventArgs> ConnectTrialStartHandler;
        public EventHandler<DownloadFromBeginningEventArgs> DownloadFromBeginningHandler;
        public EventHandler<DownloadFromBreakpointEventArgs> DownloadFromBreakpointHandler;
        public EventHandler<FetchEndEventArgs> FetchEndHandler;
        public EventHandler<FetchProgressEventArgs> FetchProgressHandler;
        public EventHandler<FetchStartEventArgs> FetchStartHandler;
        public EventHandler<TaskEndEventArgss> TaskEndHandler;
        public EventHandler<TaskStartEventArgs> TaskStartHandler;

        public void ConnectEnd(DownloadTask task, int blockIndex, int responseCode, IDictionary<string, IList<string>> responseHeaderFields)
        {
            // The null-conditional call skips argument evaluation, so no EventArgs object is
            // allocated when no handler is attached; this applies to every callback below.
            this.ConnectEndHandler?.Invoke(this.sender, new ConnectEndEventArgs(task, blockIndex, responseCode, responseHeaderFields));
        }

        public void ConnectStart(DownloadTask task, int blockIndex, IDictionary<string, IList<string>> requestHeaderFields)
        {
            this.ConnectStartHandler?.Invoke(this.sender, new ConnectStartEventArgs(task, blockIndex, requestHeaderFields));
        }

        public void ConnectTrialEnd(DownloadTask task, int responseCode, IDictionary<string, IList<string>> responseHeaderFields)
        {
            this.ConnectTrialEndHandler?.Invoke(this.sender, new ConnectTrialEndEventArgs(task, responseCode, responseHeaderFields));
        }

        public void ConnectTrialStart(DownloadTask task, IDictionary<string, IList<string>> requestHeaderFields)
        {
            this.ConnectTrialStartHandler?.Invoke(this.sender, new ConnectTrialStartEventArgs(task, requestHeaderFields));
        }

        public void DownloadFromBeginning(DownloadTask task, BreakpointInfo info, ResumeFailedCause cause)
        {
            // Unlike DownloadFromBreakpoint, this callback also carries the ResumeFailedCause,
            // which explains why resuming was not possible.
            this.DownloadFromBeginningHandler?.Invoke(this.sender, new DownloadFromBeginningEventArgs(task, info, cause));
        }

        public void DownloadFromBreakpoint(DownloadTask task, BreakpointInfo info)
        {
            this.DownloadFromBreakpointHandler?.Invoke(this.sender, new DownloadFromBreakpointEventArgs(task, info));
        }

        public void FetchEnd(DownloadTask task, int blockIndex, long contentLength)
        {
            this.FetchEndHandler?.Invoke(this.sender, new FetchEndEventArgs(task, blockIndex, contentLength));
        }

        public void FetchProgress(DownloadTask task, int blockIndex, long increaseBytes)
        {
            // The increaseBytes value is passed through unchanged; no running total is kept here,
            // so a handler that needs a block's progress must sum it.
            this.FetchProgressHandler?.Invoke(this.sender, new FetchProgressEventArgs(task, blockIndex, increaseBytes));
        }

        public void FetchStart(DownloadTask task, int blockIndex, long contentLength)
        {
            this.FetchStartHandler?.Invoke(this.sender, new FetchStartEventArgs(task, blockIndex, contentLength));
        }

        public void TaskEnd(DownloadTask task, EndCause cause, Java.Lang.Exception realCause)
        {
            // Forwards both the library's end cause and the underlying Java exception to handlers
            // without converting either one.
            this.TaskEndHandler?.Invoke(this.sender, new TaskEndEventArgss(task, cause, realCause));
        }

        public void TaskStart(DownloadTask task)
        {
            this.TaskStartHandler?.Invoke(this.sender, new TaskStartEventArgs(task));
        }
    }
}
