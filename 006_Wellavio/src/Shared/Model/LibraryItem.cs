/*
 * Tracks a library entry whose content arrives through several downloads, and folds their states
 * into one summary DownloadInfo. SetDownloadInfo registers each download once and listens for its
 * change notifications. The handler averages the progress values. Once no entry still holds a
 * download item, it clears the downloading flag, and if every entry is completed it marks the
 * entry openable and raises DownloadCompleted on the main thread. Release detaches every listener
 * and empties the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Shared.Model
{
    public class LibraryItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Keeps the event's delegate field out of binary serialization, so subscribers are not
        /// serialized with the item.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        int _itemId;
        public int ItemId
        {
            get => _itemId;
            set
            {
                if (_itemId == value)
                    return;
                _itemId = value;
            }
        }

        string _itemName;
        public string ItemName
        {
            get => _itemName;
            set
            {
                if (string.Equals(_itemName, value, StringComparison.Ordinal))
                    return;
                _itemName = value;
            }
        }

        public event Action<LibraryItem> DownloadCompleted;

        BookState _state;
        public BookState State
        {
            get => _state;
            set
            {
                if (_state == value)
                    return;

                _state = value;
            }
        }

        List<DownloadInfo> _downloadingItems = new List<DownloadInfo>();
        public List<DownloadInfo> DownloadingItems
        {
            get => _downloadingItems;
            set
            {
                // Compares list references, not contents.
                if (Equals(DownloadingItems, value))
                    return;

                _downloadingItems = value;
            }
        }

        DownloadInfo _downloadInfo = new DownloadInfo();
        public DownloadInfo DownloadInfo
        {
            get => _downloadInfo;
            set
            {
                if (Equals(_downloadInfo, value))
                    return;

                _downloadInfo = value;
            }
        }

        internal void SetDownloadInfo(DownloadInfo info)
        {
            // DownloadInfo does not override Equals, so Contains matches by reference and one
            // instance is added at most once.
            if (!DownloadingItems.Contains(info))
            {
                // Removing the handler first means it ends up attached only once, even if it was
                // still subscribed from an earlier registration.
                info.PropertyChanged -= DownloadInfo_PropertyChanged;
                info.PropertyChanged += DownloadInfo_PropertyChanged;
                DownloadingItems.Add(info);
            }
        }

        internal void Release()
        {
            // Listeners are detached before clearing the list; otherwise released downloads would
            // keep updating this item's summary.
            DownloadingItems.ForEach((obj) =>
            {
                obj.PropertyChanged -= DownloadInfo_PropertyChanged;
            });
            DownloadingItems.Clear();
            DownloadInfo.IsDownloading = false;
        }

        internal void SetDownloadStatus()
        {
            DownloadInfo.IsDownloading = DownloadingItems.Count > 0;
        }

        void DownloadInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DownloadInfo.DownloadItem))
            {
                // True when no entry holds a download item; an empty list also counts as complete.
                var iscomplete = DownloadingItems.Count(x => x.DownloadItem != null) == 0;
                if (iscomplete)
                {
                    DownloadInfo.IsDownloading = false;

                    // Every entry must report DownloadCompleted. Because that flag starts true,
                    // only entries explicitly set to false block the move to CanOpen.
                    if (!DownloadingItems.Any(x => !x.DownloadCompleted))
                    {
                        State = BookState.CanOpen;
                        // DownloadCompleted is raised through the main thread, so its subscribers
                        // run there rather than on the thread that raised the change.
                        Device.BeginInvokeOnMainThread(() =>
                         {
                             DownloadCompleted?.Invoke(this);
                         });
                    }
                }
            }
            else if (e.PropertyName == nameof(DownloadInfo.Progress))
            {
                // Plain average: entries at 0.5 and 1.0 give 0.75. The sum is divided by the list
                // count, so at least one entry must be registered.
                DownloadInfo.Progress = DownloadingItems.Sum(x => x.Progress) / DownloadingItems.Count;
            }
        }
    }
}
