/*
 * Tracks one unit of a book resource and the download of its file. SetDownloadItem attaches a
 * download item and listens to its property changes. Progress is copied into DownloadInfo. A
 * Completed, Error or Cancelled status ends the download: the handler detaches, unpacks the file
 * on completion, updates DownloadInfo and UpdateType, and raises DownloadEnded with the outcome.
 */
using System.ComponentModel;
using Wellavio.Shared.Interface;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// A unit of a book resource, with what needs updating and the download of its file.
    /// </summary>
    public class UnitInfo
    {
        public UnitInfo(int unitId, ResourceType type)
        {
            ID = unitId;
            ResourceType = type;
            // The type's number is prefixed, so the same unit id under two resource types gets two
            // ids; a type whose value is 2 with unit 35 gives "2_unit_35".
            DownloadInfo.DownloadId = $"{(int)type}_unit_{unitId}";
        }

        public int ID { get; }

        public ResourceType ResourceType { get; }

        public string Name { get; set; }

        public string FullName { get; set; }

        public UpdateType UpdateType { get; set; } = UpdateType.NoUpdate;

        public DownloadInfo DownloadInfo { get; } = new DownloadInfo();

        /// <summary>
        /// Raised once the unit's file has arrived and been unpacked (true) or the download ended
        /// without it (false).
        /// </summary>
        internal event System.Action<UnitInfo, bool> DownloadEnded;

        public void SetDownloadItem(IDownloadItem item)
        {
            DownloadInfo.DownloadCompleted = false;
            DownloadInfo.IsDownloading = true;
            DownloadInfo.DownloadItem = item;
            item.PropertyChanged += DownloadItem_PropertyChanged;
        }

        void DownloadItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = (IDownloadItem)sender;
            if (e.PropertyName == nameof(IDownloadItem.Progress))
            {
                DownloadInfo.Progress = item.Progress;
                return;
            }
            if (e.PropertyName != nameof(IDownloadItem.Status))
                return;
            bool ok;
            // Other statuses return early and keep the item attached, since the download is still
            // running.
            switch (item.Status)
            {
                case DownloadStatus.Completed:
                    ok = BookInfo.Unpack(item.DestPath);
                    break;
                case DownloadStatus.Error:
                case DownloadStatus.Cancelled:
                    ok = false;
                    break;
                default:
                    return;
            }
            // Detaching before DownloadEnded is raised means a later status change on this item is
            // not handled a second time.
            item.PropertyChanged -= DownloadItem_PropertyChanged;
            // UpdateType is reset only on success, so a failed or cancelled download leaves the
            // unit marked as still needing its update.
            if (ok)
                UpdateType = UpdateType.NoUpdate;
            DownloadInfo.DownloadCompleted = ok;
            DownloadInfo.IsDownloading = false;
            DownloadInfo.DownloadItem = null;
            DownloadEnded?.Invoke(this, ok);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
