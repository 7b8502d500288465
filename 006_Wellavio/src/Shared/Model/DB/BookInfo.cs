using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core;
using Xamarin.Forms;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// One resource (e-book, workbook, CD, preview...) of a course as the device holds it: its
    /// state, its units and the downloads that bring it (a whole package, or single units when
    /// only those changed). Its changes are raised (PropertyChanged.Fody), so a list of books shows their state.
    /// </summary>
    public class BookInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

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
                Task.Run(() => StoreData()).ContinueWith(t =>
                {
                    if (t.Result)
                        SetReady();
                });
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
            switch (item.Status)
            {
                case DownloadStatus.Completed:
                    item.PropertyChanged -= DownloadItem_PropertyChanged;
                    // Unpacking and storing the units' data wait on the disk and the server, so they
                    // run off the main thread.
                    Task.Run(() => Unpack(item.DestPath) && StoreData())
                        .ContinueWith(t => Device.BeginInvokeOnMainThread(() => DownloadEnded(t.Result)));
                    return;
                case DownloadStatus.Error:
                case DownloadStatus.Cancelled:
                    item.PropertyChanged -= DownloadItem_PropertyChanged;
                    DownloadEnded(false);
                    return;
            }
        }

        void DownloadEnded(bool ok)
        {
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
        /// Stores the data of the course's units for this resource once their files are on the device: the rows
        /// the server lists for the course (homework/*_res_ver: file names, versions; preview/preview_res_ver), for
        /// the workbook and the other books (学前测评, whole workbooks of the course's units) the titles, subtitles
        /// and words that each unit's folder holds in data.json (a WorkbookTitleItem), and for the preview the
        /// missions and their resources that each unit's folder holds in data.json.
        /// </summary>
        bool StoreData()
        {
            var fileHelper = DependencyService.Get<IFileHelper>();
            string controller = "homework", action;
            switch (ResourceType)
            {
                case ResourceType.Workbook:
                    action = "workbook_res_ver";
                    break;
                case ResourceType.Ebook:
                    action = "ebook_res_ver";
                    break;
                case ResourceType.CD:
                    action = "cd_res_ver";
                    break;
                case ResourceType.Preview:
                    controller = "preview";
                    action = "preview_res_ver";
                    break;
                case ResourceType.OtherBook:
                    // The server lists no rows for the other books.
                    action = null;
                    break;
                default:
                    return true;
            }
            try
            {
                string data = null;
                if (action != null)
                {
                    var result = RestService.SendRequest(new Dictionary<string, string> { { "cid", CourseId.ToString() } }, controller, action, false, null).Result;
                    if (result.Code != RequestResultCode.Success)
                        return false;
                    data = result.Data.ToString();
                }
                switch (ResourceType)
                {
                    case ResourceType.Workbook:
                        var units = JsonConvert.DeserializeObject<List<HomeworkWorkbookResource>>(data);
                        foreach (var unit in units)
                            StoreTitles(fileHelper.GetWorkbookResourcePath(unit.UnitId + "/data.json"));
                        DbHelper.DB.InsertAllData(units);
                        break;
                    case ResourceType.Ebook:
                        DbHelper.DB.InsertAllData(JsonConvert.DeserializeObject<List<HomeworkEBook>>(data));
                        break;
                    case ResourceType.CD:
                        DbHelper.DB.InsertAllData(JsonConvert.DeserializeObject<List<HomeworkCD>>(data));
                        break;
                    case ResourceType.Preview:
                        foreach (var unit in HomeworkCourse.UnitList.Where(x => x.CourseId == CourseId))
                        {
                            var file = fileHelper.GetPreviewResourcePath(unit.Id + "/data.json");
                            if (!File.Exists(file))
                                continue;
                            var missions = JsonConvert.DeserializeAnonymousType(File.ReadAllText(file), new
                            {
                                mission = new List<PreviewMission>(),
                                resource = new List<PreviewMissionResource>(),
                                resource_ext = new List<PreviewMissionResourceExt>()
                            });
                            DbHelper.DB.InsertAllData(missions.mission ?? new List<PreviewMission>());
                            DbHelper.DB.InsertAllData(missions.resource ?? new List<PreviewMissionResource>());
                            DbHelper.DB.InsertAllData(missions.resource_ext ?? new List<PreviewMissionResourceExt>());
                        }
                        DbHelper.DB.InsertAllData(new List<PreviewResource> { JsonConvert.DeserializeObject<PreviewResource>(data) });
                        break;
                    case ResourceType.OtherBook:
                        foreach (var unit in HomeworkCourse.UnitList.Where(x => x.CourseId == CourseId))
                            StoreTitles(fileHelper.GetOtherBookResourcePath(unit.Id + "/data.json"));
                        break;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the titles, subtitles and words of a unit's data.json (a WorkbookTitleItem), if the unit has one.
        /// </summary>
        void StoreTitles(string file)
        {
            if (!File.Exists(file))
                return;
            var titles = JsonConvert.DeserializeObject<WorkbookTitleItem>(File.ReadAllText(file));
            titles.subtitle?.ForEach(x => x.CourseId = CourseId);
            DbHelper.DB.InsertAllData(titles.title ?? new List<HomeworkWorkbookTitle>());
            DbHelper.DB.InsertAllData(titles.subtitle ?? new List<HomeworkWorkbookSubTitle>());
            DbHelper.DB.InsertAllData(titles.word ?? new List<HomeworkWord>());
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
