/*
 * Carries the five values of a task-end notification as event arguments: context, task, cause,
 * exception and remaining count. They match the parameters of the listener's TaskEnd, are stored
 * as given and are exposed through get-only properties.
 */
namespace Fennenor.OkDownloadLib
{
    public class TaskEndEventArgs : System.EventArgs
    {
        DownloadContext context;
        DownloadTask task;
        Fennenor.OkDownloadLib.Core.Cause.EndCause cause;
        Java.Lang.Exception realCause;
        int remainCount;

        /// <summary>
        /// Nothing is checked here; null values and any remainCount pass straight into the fields.
        /// </summary>
        public TaskEndEventArgs(DownloadContext context, DownloadTask task, Fennenor.OkDownloadLib.Core.Cause.EndCause cause, Java.Lang.Exception realCause, int remainCount)
        {
            this.context = context;
            this.task = task;
            this.cause = cause;
            this.realCause = realCause;
            this.remainCount = remainCount;
        }
        public DownloadContext Context => context;
        public DownloadTask Task => task;
        public Fennenor.OkDownloadLib.Core.Cause.EndCause Cause => cause;
        public Java.Lang.Exception RealCause => realCause;
        public int RemainCount => remainCount;

    }
}
