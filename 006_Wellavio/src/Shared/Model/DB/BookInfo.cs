using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// One resource (e-book, workbook, CD, preview...) of a course as the device holds it: its
    /// state, its units and the downloads that bring it (a whole package, or single units when
    /// only those changed).
    /// </summary>
    public class BookInfo
    {
        public BookInfo(int courseId, ResourceType type)
        {
            CourseId = courseId;
            ResourceType = type;
            DownloadInfo.DownloadId = $"{(int)type}_course_{courseId}";
        }

        public int CourseId { get; }

        public ResourceType ResourceType { get; }

        public string Name { get; set; }

        public BookState CurrentState { get; set; }

        /// <summary>
        /// Null until the units of a book on the device have been read.
        /// </summary>
        public List<UnitInfo> UnitList { get; set; }

        /// <summary>
        /// The download of the whole package.
        /// </summary>
        public DownloadInfo DownloadInfo { get; } = new DownloadInfo();

        /// <summary>
        /// Raised on the main thread with the course id and type once the resource can be opened.
        /// </summary>
        public event Action<int, ResourceType> DownloadCompleted;

        readonly List<UnitInfo> _downloadingUnits = new List<UnitInfo>();
        bool _unitFailed;

        public void SetDownloadItem(IDownloadItem item)
        {
            DownloadInfo.DownloadCompleted = false;
            DownloadInfo.IsDownloading = true;
            DownloadInfo.DownloadItem = item;
            item.PropertyChanged += DownloadItem_PropertyChanged;
        }

        /// <summary>
        /// Follows a unit whose own file is being downloaded; the book is up to date once every
        /// such unit has arrived.
        /// </summary>
        public void SetUnitDownloadInfo(UnitInfo unit)
        {
            lock (_downloadingUnits)
            {
                if (_downloadingUnits.Contains(unit))
                    return;
                _downloadingUnits.Add(unit);
            }
            unit.DownloadEnded += Unit_DownloadEnded;
        }

        public void StartDownload()
        {
            var item = DownloadInfo.DownloadItem;
            if (item != null)
                FileDownloader.Current.Start(item);
        }

        void Unit_DownloadEnded(UnitInfo unit, bool ok)
        {
            unit.DownloadEnded -= Unit_DownloadEnded;
            bool last;
            lock (_downloadingUnits)
            {
                _downloadingUnits.Remove(unit);
                _unitFailed |= !ok;
                last = _downloadingUnits.Count == 0;
            }
            if (!last)
                return;
            var failed = _unitFailed;
            _unitFailed = false;
            if (!failed && (UnitList == null || UnitList.All(x => x.UpdateType == UpdateType.NoUpdate)))
                SetReady();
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
            switch (item.Status)
            {
                case DownloadStatus.Completed:
                    ok = Unpack(item.DestPath);
                    break;
                case DownloadStatus.Error:
                case DownloadStatus.Cancelled:
                    ok = false;
                    break;
                default:
                    return;
            }
            item.PropertyChanged -= DownloadItem_PropertyChanged;
            if (ok)
            {
                // Units are read again from the new package the next time they are needed.
                UnitList = null;
                SetReady();
            }
            DownloadInfo.DownloadCompleted = ok;
            DownloadInfo.IsDownloading = false;
            DownloadInfo.DownloadItem = null;
        }

        void SetReady()
        {
            CurrentState = BookState.CanOpen;
            DbHelper.DB.DeleteData<DownloadBookResource>(x => x.CourseId == CourseId && x.ResourceType == ResourceType);
            DbHelper.DB.InsertAllData(new List<DownloadBookResource>
            {
                new DownloadBookResource { CourseId = CourseId, ResourceType = ResourceType, CurrentState = BookState.CanOpen }
            });
            Device.BeginInvokeOnMainThread(() => DownloadCompleted?.Invoke(CourseId, ResourceType));
        }

        /// <summary>
        /// Unpacks a downloaded zip package beside itself; a plain file needs nothing.
        /// </summary>
        internal static bool Unpack(string path)
        {
            if (string.IsNullOrEmpty(path) || !path.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                return true;
            return DependencyService.Get<IFileHelper>().Decompress(path);
        }
    }
}
