/*
 * Holds the DownloadContext from a queue-end notification behind a read-only property.
 */
namespace Fennenor.OkDownloadLib
{
    public class QueueEndEventArgs : System.EventArgs
    {
        DownloadContext context;

        public QueueEndEventArgs(DownloadContext context) => this.context = context;
        public DownloadContext Context => context;
    }
}
