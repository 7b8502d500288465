/*
 * Runs file downloads through the OkDownload library and mirrors each task's state into its
 * IDownloadItem. Start builds a DownloadTask, attaches the item as its tag and records it in a
 * static dictionary keyed by Identifier. The listener callbacks read the tag back to set Status
 * and Progress, and they remove tasks that finished or failed. Pause cancels a task but keeps it
 * in the dictionary so that Resume can enqueue the same task again. Cancel also deletes the saved
 * breakpoint and drops the task. Each construction runs Init.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Com.Fennenor.Okdownload;
using Com.Fennenor.Okdownload.Core;
using Com.Fennenor.Okdownload.Core.Cause;
using Com.Fennenor.Okdownload.Core.Dispatcher;
using Com.Fennenor.Okdownload.Core.Listener;
using Wellavio.Shared.Interface;
using System.Collections.Generic;
using System.Linq;
using Java.IO;
using Java.Lang;
using Java.Net;

[assembly: Xamarin.Forms.Dependency(typeof(Wellavio.Shared.Droid.FileDownloaderAndroid))]
namespace Wellavio.Shared.Droid
{
    public class FileDownloaderAndroid : DownloadListener3, IFileDownloader
    {
        /// <summary>
        /// Static, so every instance shares the same tasks.
        /// </summary>
        private static Dictionary<string, DownloadTask> _downloadingTask = new Dictionary<string, DownloadTask>();

        public FileDownloaderAndroid()
        {
            Init();
        }

        public void Init()
        {
            OkDownload.SetSingletonInstance(new OkDownload.Builder(Android.App.Application.Context)
                .Build());
            // At most five tasks transfer at once; any others wait in the dispatcher.
            DownloadDispatcher.SetMaxParallelRunningCount(5);
        }

        /// <summary>
        /// Built fresh from the task tags on every read.
        /// </summary>
        public List<IDownloadItem> DownloadingItems =>
            _downloadingTask.Values.Select(x => x.Tag as IDownloadItem).ToList();

        /// <summary>
        /// True while any tracked item is Started; Paused items still in the dictionary do not
        /// count.
        /// </summary>
        public bool IsDownloading => DownloadingItems.Any(x => x.Status == DownloadStatus.Started);

        /// <summary>
        /// New items start as Pending, and AllowMobileNet keeps its default of false.
        /// </summary>
        public IDownloadItem CreateItem(string id, string url, string destPath) =>
            new FileDownloadItem()
            {
                Identifier = id,
                Status = DownloadStatus.Pending,
                DestPath = destPath,
                Url = url
            };

        public void Start(IDownloadItem item)
        {
            var it = item as FileDownloadItem;
            // Uses one connection per task, downloads a file again even if it was already
            // completed, and never requires Wi-Fi; AllowMobileNet is not read here.
            var builder = new DownloadTask.Builder(it.Url, new Java.IO.File(it.DestPath)).SetConnectionCount(1)
                .SetPassIfAlreadyCompleted(false).SetWifiRequired(false);
            // Asks the server not to keep the connection open after the transfer.
            builder.AddHeader("Connection", "close");
            var task = builder.Build();
            task.Tag = item as Java.Lang.Object;
            // The indexer replaces any task already stored for the same Identifier.
            _downloadingTask[item.Identifier] = task;
            task.Enqueue(this);
        }

        public void Pause(IDownloadItem item)
        {
            DownloadTask task = null;
            if (_downloadingTask.TryGetValue(item.Identifier, out task))
            {
                // The task stays stored with its breakpoint so that Resume can continue it.
                task.Cancel();
                item.Status = DownloadStatus.Paused;
            }
        }

        public void Resume(IDownloadItem item)
        {
            DownloadTask task = null;
            if (_downloadingTask.TryGetValue(item.Identifier, out task))
            {
                _downloadingTask[item.Identifier].Enqueue(this);
                return;
            }

            // An item with no stored task starts from scratch, with its progress reset.
            item.Progress = 0;
            Start(item);
        }

        public void Cancel(IDownloadItem item)
        {
            DownloadTask task = null;
            if (_downloadingTask.TryGetValue(item.Identifier, out task))
            {
                task.Cancel();
                // Info can be null for a task that has not produced breakpoint data yet.
                if (task.Info != null)
                {
                    OkDownload.With().BreakpointStore().Remove(task.Info.Id);
                }
                _downloadingTask.Remove(item.Identifier);
                item.Status = DownloadStatus.Cancelled;
            }
            else
            {
                // An unknown item is still marked Cancelled and reset to zero progress.
                item.Status = DownloadStatus.Cancelled;
            }

            item.Progress = 0;
        }

        public void PauseAll(List<IDownloadItem> items = null)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    Pause(item);
                }
            }
            else
            {
                // Cancels every task in the dispatcher, then marks each tracked item Paused while
                // keeping the dictionary, so ResumeAll can continue them.
                OkDownload.With().DownloadDispatcher().CancelAll();
                foreach (var kv in _downloadingTask)
                {
                    var item = kv.Value.Tag as IDownloadItem;
                    if (item != null)
                    {
                        item.Status = DownloadStatus.Paused;
                    }
                }
            }
        }

        public void ResumeAll(List<IDownloadItem> items = null)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    Resume(item);
                }
            }
            else
            {
                // Enqueues every tracked task again, whatever its item status.
                foreach (var kv in _downloadingTask)
                {
                    kv.Value.Enqueue(this);
                }
            }
        }

        public void CancelAll(List<IDownloadItem> items = null)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    Cancel(item);
                }
            }
            else
            {
                OkDownload.With().DownloadDispatcher().CancelAll();
                foreach (var kv in _downloadingTask)
                {
                    var item = kv.Value.Tag as IDownloadItem;
                    // A failure to remove one breakpoint is ignored so that the loop still marks
                    // the remaining items.
                    try
                    {
                        if (kv.Value.Info != null)
                            OkDownload.With().BreakpointStore().Remove(kv.Value.Info.Id);
                    }
                    catch (Java.Lang.Exception) { }
                    if (item != null)
                    {
                        item.Status = DownloadStatus.Cancelled;
                    }
                }
                _downloadingTask.Clear();
            }
        }

        void IFileDownloader.Dispose()
        {
            // Only forgets the tasks; running transfers are not cancelled.
            _downloadingTask.Clear();
        }


        #region DownloadListener Impl

        public override void Connected(DownloadTask p0, int p1, long p2, long p3)
        {
        }

        protected override void Canceled(DownloadTask p0)
        {
        }

        protected override void Completed(DownloadTask p0)
        {
            var item = p0.Tag as IDownloadItem;
            // The finished task is dropped and its item is marked Completed with progress 1.
            _downloadingTask.Remove(item.Identifier);
            item.Status = DownloadStatus.Completed;
            item.Progress = 1;
        }

        protected override void Error(DownloadTask p0, Java.Lang.Exception p1)
        {
            var item = p0.Tag as IDownloadItem;
            // Deleting the breakpoint means a later Start begins the file from zero.
            OkDownload.With().BreakpointStore().Remove(p0.Info.Id);
            _downloadingTask.Remove(item.Identifier);
            item.Status = DownloadStatus.Error;
            item.Progress = 0;
        }

        protected override void Started(DownloadTask p0)
        {
            (p0.Tag as IDownloadItem).Status = DownloadStatus.Started;
        }

        protected override void Warn(DownloadTask p0)
        {
        }

        public override void Retry(DownloadTask p0, ResumeFailedCause p1)
        {
        }

        public override void Progress(DownloadTask p0, long p1, long p2)
        {
            (p0.Tag as IDownloadItem).Progress = (double)p1 / p2;
        }
        #endregion
    }
}
