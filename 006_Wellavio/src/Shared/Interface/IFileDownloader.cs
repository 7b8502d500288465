/*
 * Download service contract: CreateItem builds an IDownloadItem from an id, URL and destination
 * path, which Start, Pause, Resume and Cancel then take. DownloadingItems and IsDownloading expose
 * current state.
 */
using System.Collections.Generic;

namespace Wellavio.Shared.Interface
{
    public interface IFileDownloader
    {
        List<IDownloadItem> DownloadingItems { get; }
        bool IsDownloading { get; }
        void Init();
        IDownloadItem CreateItem(string id, string url, string destPath);
        void Start(IDownloadItem item);
        void Pause(IDownloadItem item);
        void Cancel(IDownloadItem item);
        void Resume(IDownloadItem item);
        /// <summary>
        /// PauseAll, ResumeAll and CancelAll each take an optional list whose default is null.
        /// </summary>
        void PauseAll(List<IDownloadItem> items = null);
        void ResumeAll(List<IDownloadItem> items = null);
        void CancelAll(List<IDownloadItem> items = null);
        /// <summary>
        /// Declared directly rather than by inheriting IDisposable, so an IFileDownloader variable
        /// cannot go into a using statement.
        /// </summary>
        void Dispose();
    }
}
