using System;
using System.Collections.Generic;
using Java.Lang;
using Fennenor.OkDownloadLib.Core.Breakpoint;
using Fennenor.OkDownloadLib.Core.Cause;

namespace Fennenor.OkDownloadLib
{
    /// <summary>
    /// DownloadFromBeginningEventArgs.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class DownloadFromBeginningEventArgs : EventArgs
    {
        private DownloadTask task;
        private BreakpointInfo info;
        private ResumeFailedCause cause;

        /// <summary>
        /// Stores the references exactly as given and checks none of them for null, so any property
        /// may read back null.
        /// </summary>
        public DownloadFromBeginningEventArgs(
            DownloadTask task,
            BreakpointInfo info,
            ResumeFailedCause cause)
        {
            this.task = task;
            this.info = info;
            this.cause = cause;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the information.
        /// </summary>
        /// <value>The information.</value>
        public BreakpointInfo Info { get => info; }

        /// <summary>
        /// Gets the cause.
        /// </summary>
        /// <value>The cause.</value>
        public ResumeFailedCause Cause { get => cause; }
    }

    /// <summary>
    /// Event data for a download that resumes from saved breakpoint state instead of restarting; it
    /// carries no cause, unlike the from-beginning variant.
    /// </summary>
    public class DownloadFromBreakpointEventArgs : EventArgs
    {
        private DownloadTask task;
        private BreakpointInfo info;

        public DownloadFromBreakpointEventArgs(DownloadTask task, BreakpointInfo info)
        {
            this.task = task;
            this.info = info;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the information.
        /// </summary>
        /// <value>The information.</value>
        public BreakpointInfo Info { get => info; }
    }

    /// <summary>
    /// ConnectTrialStartEventArgs.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class ConnectTrialStartEventArgs : EventArgs
    {
        private DownloadTask task;

        /// <summary>
        /// Header values are a list per name, because a header may repeat; the dictionary is kept
        /// as passed and not copied.
        /// </summary>
        private IDictionary<string, IList<string>> requestHeaderFields;

        /// <summary>
        /// Describes a trial connection made before the real transfer, so it carries no block
        /// index, unlike ConnectStartEventArgs.
        /// </summary>
        public ConnectTrialStartEventArgs(
            DownloadTask task,
            IDictionary<string, IList<string>> requestHeaderFields)
        {
            this.task = task;
            this.requestHeaderFields = requestHeaderFields;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the request header fields.
        /// </summary>
        /// <value>The request header fields.</value>
        public IDictionary<string, IList<string>> RequestHeaderFields { get => requestHeaderFields; }
    }

    /// <summary>
    /// ConnectTrialEndEventArgs.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class ConnectTrialEndEventArgs : EventArgs
    {
        private DownloadTask task;

        private int responseCode;

        private IDictionary<string, IList<string>> responseHeaderFields;

        /// <summary>
        /// The response code is a plain int with no range check; whatever the engine reports is
        /// passed through unchanged.
        /// </summary>
        public ConnectTrialEndEventArgs(
            DownloadTask task,
            int responseCode,
            IDictionary<string, IList<string>> responseHeaderFields)
        {
            this.task = task;
            this.responseCode = responseCode;
            this.responseHeaderFields = responseHeaderFields;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the response code.
        /// </summary>
        /// <value>The response code.</value>
        public int ResponseCode { get => responseCode; }

        /// <summary>
        /// Gets the response header fields.
        /// </summary>
        /// <value>The response header fields.</value>
        public IDictionary<string, IList<string>> ResponseHeaderFields { get => responseHeaderFields; }
    }

    /// <summary>
    /// ConnectStartEventArgs.
    /// </summary>
    public class ConnectStartEventArgs : EventArgs
    {
        private DownloadTask task;

        private int blockIndex;

        private IDictionary<string, IList<string>> requestHeaderFields;

        /// <summary>
        /// The block index tells which part of a split download this connection serves, so events
        /// from parallel blocks of one task can be told apart.
        /// </summary>
        public ConnectStartEventArgs(
            DownloadTask task, int blockIndex,
            IDictionary<string, IList<string>> requestHeaderFields)
        {
            this.task = task;
            this.blockIndex = blockIndex;
            this.requestHeaderFields = requestHeaderFields;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the index of the block.
        /// </summary>
        /// <value>The index of the block.</value>
        public int BlockIndex { get => blockIndex; }

        /// <summary>
        /// Gets the request header fields.
        /// </summary>
        /// <value>The request header fields.</value>
        public IDictionary<string, IList<string>> RequestHeaderFields { get => requestHeaderFields; }
    }

    /// <summary>
    /// ConnectEndEventArgs.
    /// </summary>
    public class ConnectEndEventArgs : EventArgs
    {
        private DownloadTask task;

        private int blockIndex;

        private int responseCode;

        private IDictionary<string, IList<string>> responseHeaderFields;

        public ConnectEndEventArgs(
            DownloadTask task,
            int blockIndex,
            int responseCode,
            IDictionary<string, IList<string>> responseHeaderFields)
        {
            this.task = task;
            this.blockIndex = blockIndex;
            this.responseCode = responseCode;
            this.responseHeaderFields = responseHeaderFields;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the index of the block.
        /// </summary>
        /// <value>The index of the block.</value>
        public int BlockIndex { get => blockIndex; }

        /// <summary>
        /// Gets the response code.
        /// </summary>
        /// <value>The response code.</value>
        public int ResponseCode { get => responseCode; }

        /// <summary>
        /// Gets the response header fields.
        /// </summary>
        /// <value>The response header fields.</value>
        public IDictionary<string, IList<string>> ResponseHeaderFields { get => responseHeaderFields; }
    }

    /// <summary>
    /// FetchStartEventArgs.
    /// </summary>
    public class FetchStartEventArgs : EventArgs
    {
        private DownloadTask task;

        private int blockIndex;

        private long contentLength;

        /// <summary>
        /// Content length is a long so sizes past the 32-bit range still fit.
        /// </summary>
        public FetchStartEventArgs(
            DownloadTask task,
            int blockIndex,
            long contentLength)
        {
            this.task = task;
            this.blockIndex = blockIndex;
            this.contentLength = contentLength;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the index of the block.
        /// </summary>
        /// <value>The index of the block.</value>
        public int BlockIndex { get => blockIndex; }

        /// <summary>
        /// Gets the content length.
        /// </summary>
        /// <value>The content length.</value>
        public long ContentLength { get => contentLength; }
    }

    /// <summary>
    /// FetchProgressEventArgs.
    /// </summary>
    public class FetchProgressEventArgs : EventArgs
    {
        private DownloadTask task;

        private int blockIndex;

        private long increaseBytes;

        /// <summary>
        /// The byte count is the amount added since the previous progress event, not a running
        /// total; callers that want a total must add the values up per block.
        /// </summary>
        public FetchProgressEventArgs(
            DownloadTask task,
            int blockIndex,
            long increaseBytes)
        {
            this.task = task;
            this.blockIndex = blockIndex;
            this.increaseBytes = increaseBytes;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the index of the block.
        /// </summary>
        /// <value>The index of the block.</value>
        public int BlockIndex { get => blockIndex; }

        /// <summary>
        /// Gets the increase bytes.
        /// </summary>
        /// <value>The increase bytes.</value>
        public long IncreaseBytes { get => increaseBytes; }
    }

    /// <summary>
    /// FetchEndEventArgs.
    /// </summary>
    public class FetchEndEventArgs : EventArgs
    {
        private DownloadTask task;

        private int blockIndex;

        private long contentLength;

        /// <summary>
        /// Built the same way as FetchStartEventArgs; this one reports the end of fetching for one
        /// block.
        /// </summary>
        public FetchEndEventArgs(
            DownloadTask task,
            int blockIndex,
            long contentLength)
        {
            this.task = task;
            this.blockIndex = blockIndex;
            this.contentLength = contentLength;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the index of the block.
        /// </summary>
        /// <value>The index of the block.</value>
        public int BlockIndex { get => blockIndex; }

        /// <summary>
        /// Gets the content length.
        /// </summary>
        /// <value>The content length.</value>
        public long ContentLength { get => contentLength; }
    }

    /// <summary>
    /// TaskEndEventArgs.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class TaskEndEventArgss : EventArgs
    {
        /// <summary>
        /// The type name ends in a doubled letter; code that refers to it must spell it that way.
        /// </summary>
        private DownloadTask task;

        private EndCause cause;

        private Java.Lang.Exception realCause;

        /// <summary>
        /// The end cause is the engine's own reason, while the real cause holds the Java exception
        /// behind it and may be null when none was supplied.
        /// </summary>
        public TaskEndEventArgss(DownloadTask task, EndCause cause, Java.Lang.Exception realCause)
        {
            this.task = task;
            this.cause = cause;
            this.realCause = realCause;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }

        /// <summary>
        /// Gets the cause.
        /// </summary>
        /// <value>The cause.</value>
        public EndCause Cause { get => cause; }

        /// <summary>
        /// Gets the real cause.
        /// </summary>
        /// <value>The real cause.</value>
        public Java.Lang.Exception RealCause { get => realCause; }
    }

    /// <summary>
    /// Event data for the start of a task; the task is the only value passed.
    /// </summary>
    public class TaskStartEventArgs : EventArgs
    {
        private DownloadTask task;

        public TaskStartEventArgs(DownloadTask task)
        {
            this.task = task;
        }

        /// <summary>
        /// Gets the task.
        /// </summary>
        /// <value>The task.</value>
        public DownloadTask Task { get => task; }
    }
}
