/*
 * Holds the state of one download: an identifier, the item being fetched, a progress value, a
 * status text, and flags for running and finished. Each setter returns early when the new value
 * equals the stored one, and only otherwise stores it; strings are compared ordinally and other
 * values by equality.
 */
using System;
using System.ComponentModel;

using Wellavio.Shared.Interface;

namespace Wellavio.Shared.Model
{
    public class DownloadInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        string _downloadId = string.Empty;
        public string DownloadId
        {
            get => _downloadId;
            set
            {
                // With ordinal comparison, ids that differ only in letter case count as different
                // values.
                if (string.Equals(_downloadId, value, StringComparison.Ordinal))
                    return;

                _downloadId = value;
            }
        }

        IDownloadItem _downloadItem;
        public IDownloadItem DownloadItem
        {
            get => _downloadItem;
            set
            {
                // Uses object.Equals, so the check is by reference unless the item type overrides
                // Equals; null replacing null counts as unchanged.
                if (Equals(_downloadItem, value))
                    return;

                _downloadItem = value;
            }
        }

        double _progress;
        public double Progress
        {
            get => _progress;
            set
            {
                // The floating-point comparison is exact: 0.5 replaced by 0.5000001 counts as a
                // change.
                if (_progress == value)
                    return;

                _progress = value;
            }
        }

        string _status = string.Empty;
        public string Status
        {
            get => _status;
            set
            {
                if (string.Equals(_status, value, StringComparison.Ordinal))
                    return;

                _status = value;
            }
        }

        bool _isDownloading;
        public bool IsDownloading
        {
            get => _isDownloading;
            set
            {
                if (_isDownloading == value)
                    return;

                _isDownloading = value;
            }
        }

        /// <summary>
        /// Starts true, so a new instance counts as finished until something sets it false;
        /// LibraryItem's completion check reads this flag.
        /// </summary>
        bool _downloadCompleted = true;
        public bool DownloadCompleted
        {
            get => _downloadCompleted;
            set
            {
                if (_downloadCompleted == value)
                    return;

                _downloadCompleted = value;
            }
        }
    }
}
