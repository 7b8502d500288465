/*
 * Holds the state of one download for FileDownloaderAndroid and raises PropertyChanged only when
 * Status or Progress really changes, so bound views refresh. It derives from Java.Lang.Object so
 * that it can be stored as a DownloadTask tag.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Wellavio.Shared.Interface;

namespace Wellavio.Shared.Droid
{
    public class FileDownloadItem : Java.Lang.Object, IDownloadItem, INotifyPropertyChanged
    {
        public string Identifier { get; set; }
        public string Url { get; set; }
        public string DestPath { get; set; }
        public bool AllowMobileNet { get; set; }

        private DownloadStatus _status;
        public DownloadStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Assigning the current value raises no event.
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        private double _progress;
        /// <summary>
        /// A fraction from 0 to 1 as written by the downloader, where 1 marks completion, not a
        /// percentage.
        /// </summary>
        public double Progress
        {
            get
            {
                return _progress;
            }
            set
            {
                if (_progress != value)
                {
                    _progress = value;
                    OnPropertyChanged("Progress");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
