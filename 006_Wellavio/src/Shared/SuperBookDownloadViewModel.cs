/*
 * Builds per-course download entries for a book library and drives their downloads. Courses of one
 * type become LibraryItem rows, each assembled from BookInfo objects (workbook, e-book and, when a
 * unit has one, CD) held in a static list that every instance shares behind a reader-writer lock.
 * A book's state comes from its persisted download record or, when that state is zero, from
 * comparing local unit resource versions with the server's. DownloadCommand checks authorisation,
 * restart and mobile-data use, then starts a task that requests resource URLs, creates downloader
 * items and starts them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Teacher.Core;
using Syncfusion.Data.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    /// <summary>
    /// Subclasses supply ClosePage, CheckDownloadAuth and UpdateGrantedCourse. Without overrides,
    /// closing does nothing, every download is allowed, and a successful resource request triggers
    /// no grant update.
    /// </summary>
    public class SuperBookDownloadViewModel: NavigateViewModelBase
    {
        public SuperBookDownloadViewModel(IMvxNavigationService service) : base(service)
        {
        }

        private Task pendingDownloadTask;
        /// <summary>
        /// Remembers, for this instance, whether downloads may use mobile data. DownloadCommand
        /// settles it before the download task starts, and the task copies it onto each downloader
        /// item it creates. Once the user has confirmed, later downloads on this instance skip the
        /// prompt until a refusal resets it.
        /// </summary>
        private bool allowMobileNet;
        private static IMvxNavigationService service;
        
        /// <summary>
        /// Shared instance created when the type is first initialised, passing whatever the static
        /// service field holds at that moment; the setter lets callers replace it.
        /// </summary>
        public static SuperBookDownloadViewModel SuperBookDownload { get; set; } =new SuperBookDownloadViewModel(service);

        /// <summary>
        /// Process-wide cache of BookInfo objects. GetCourseTypeBookInfo adds one the first time it
        /// meets a course and resource type, so later builds reuse the same object and whatever
        /// download info it carries. Only the static helpers at the end of the class touch the
        /// list, each under cacheLock.
        /// </summary>
        private static List<BookInfo> LoadedResourceItems = new List<BookInfo>();
        /// <summary>
        /// Readers share this lock, while add and clear take it exclusively. It is created without
        /// recursion support, so a predicate passed to GetOneBook or GetBooks must not call
        /// AddLoadedResource or ClearLoadedResource, or the write-lock attempt throws.
        /// </summary>
        private static ReaderWriterLockSlim cacheLock = new ReaderWriterLockSlim();
        private int _selectBookType;

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, so assigning the current
        /// type again does not refresh bindings.
        /// </summary>
        public int SelectBookType
        {
            get => _selectBookType;
            set
            {
                if (_selectBookType == value)
                    return;

                _selectBookType = value;
                RaisePropertyChanged(() => SelectBookType);
            }
        }


        private Dictionary<int, List<LibraryItem>> _libraries = new Dictionary<int, List<LibraryItem>>();

    

        private bool _isLoading = true;


        /// <summary>
        /// Starts as true, so anything bound to it sees a loading state until a caller clears it;
        /// like the other properties, it notifies only on change.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;

                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }


        private List<LibraryItem> _selectedLibraries;

        /// <summary>
        /// Equals on a List is reference equality: assigning a new list with the same items still
        /// raises the change, while mutating the current list in place raises nothing.
        /// </summary>
        public List<LibraryItem> SelectedLibraries
        {
            get => _selectedLibraries;
            set
            {
                if (Equals(SelectedLibraries, value))
                    return;

                _selectedLibraries = value;
                RaisePropertyChanged(() => SelectedLibraries);
            }
        }

        /// <summary>
        /// Rebuilds every library entry of the course's type and returns the entry for courseid, or
        /// null if that course was filtered out, for example because its type is not IsOnly. First
        /// throws InvalidOperationException when no course has this id.
        /// </summary>
        public async Task<LibraryItem> GetLibraryItem(int courseid)
        {

            var typeid = HomeworkCourse.HomeworkCourseList
                .First(x => x.Id == courseid).TypeId;

         

            // Both database reads block on .Result. The lists are then handed to
            // GetCourseTypeBookInfo, which does not read these tables itself.
            var tableDataListing =  DbHelper.DB.GetTableDataList<DownloadBookResource>().Result;

       var grantedCourseListing = DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id).Result;

           var libraries = await GetCourseTypeBookInfo(typeid, tableDataListing, grantedCourseListing);

            return libraries.FirstOrDefault(x => x.ItemId == courseid);

        }

        /// <summary>
        /// Hook run by ClosedCommand; empty here.
        /// </summary>
        protected virtual void ClosePage()
        {
        }

        /// <summary>
        /// Every path ends with tcs.SetResult(true), which completes the command. The download
        /// itself runs on a separate task, so completion does not mean the files have arrived. A
        /// library whose State is 0 is left untouched.
        /// </summary>
        public ICommand DownloadCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var library = obj as LibraryItem;
            if (library.State != 0)
            {
                // CheckDownloadAuth can veto the download; a refusal ends the command quietly,
                // without any alert here.
                if (!await CheckDownloadAuth(library))
                {
                    tcs.SetResult(true);
                    return;
                }

                // For a download still in progress, the alert asks whether to restart it. The
                // restart answer cancels every item still pending, running or paused and calls
                // Release on the library before a fresh task is built. The continue answer leaves
                // the existing downloads running and ends the command.
                if (library.DownloadInfo.IsDownloading)
                {
                    if (await DisplayAlert("提示", "当前下载未完成，重新开始吗？", "重新开始", "继续"))
                    {
                        foreach (var info in library.DownloadingItems)
                        {
                            if (info.DownloadItem != null)
                            {
                                var status = info.DownloadItem.Status;
                                if (status == DownloadStatus.Pending || status == DownloadStatus.Running || status == DownloadStatus.Paused)
                                {
                                    FileDownloader.Current.Cancel(info.DownloadItem);
                                }
                            }
                        }

                        library.Release();
                    }
                    else
                    {
                        tcs.SetResult(true);
                        return;
                    }
                }

                // Only creates the task. Nothing is requested from the server until Start below,
                // so a missing connection or a refusal of mobile data costs no network call.
                var downloadTask = SetDownloadTask(library);
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    // With the Wi-Fi-only setting on and no Wi-Fi profile, the user is asked once
                    // per instance; declining clears allowMobileNet and ends without starting.
                    // With the setting off, mobile data is always allowed. allowMobileNet must be
                    // settled before Start because the task reads it whenever it creates a
                    // downloader item.
                    if (Settings.WifiSwitch)
                    {
                        if (!Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) && !allowMobileNet)
                        {
                            // Falls back to resolving the navigation service from the MvvmCross
                            // IoC container when this instance has none.
                            var navigation = NavigationService ?? Mvx.IoCProvider.Resolve<IMvxNavigationService>();
                            if (!await navigation.Navigate<WithoutWIFIConfirmViewModel, bool, bool>(true))
                            {
                                allowMobileNet = false;
                                tcs.SetResult(true);
                                return;
                            }

                            allowMobileNet = true;
                        }
                    }
                    else
                    {
                        allowMobileNet = true;
                    }

                    // Start schedules the task and returns at once; the command completes without
                    // waiting for it.
                    downloadTask.Start();
                }
                else
                {
                    // Without internet the task is dropped unstarted, and the library keeps its
                    // current state.
                    await DisplayAlert("提示", "没有网络连接", "确定");
                }
            }

            tcs.SetResult(true);
        });

        public ICommand ClosedCommand => new FreshAwaitCommand((a, b) =>
        {
            ClosePage();
            b.SetResult(true);
        });


        /// <summary>
        /// Hook called by the download task after a successful course_res request; empty here.
        /// </summary>
        protected virtual void UpdateGrantedCourse(LibraryItem library)
        {
        }

        /// <summary>
        /// Lets subclasses refuse a download; the default allows it.
        /// </summary>
        protected virtual Task<bool> CheckDownloadAuth(LibraryItem library)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Maps each course type id to its library entries. The persisted download records and the
        /// user's granted courses are read again for every type, and each read and build blocks on
        /// .Result. A type id appearing twice in bookTypeList makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        protected Dictionary<int, List<LibraryItem>> GetAllLibraries(List<HomeworkCourseType> bookTypeList)
        {
            var result = new Dictionary<int, List<LibraryItem>>();
            foreach (var item in bookTypeList)
            {

                var tableDataListing = DbHelper.DB.GetTableDataList<DownloadBookResource>().Result;

                var grantedCourseListing = DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id).Result;

                var data = GetCourseTypeBookInfo(item.Id, tableDataListing, grantedCourseListing).Result;

                

                result.Add(item.Id, data);
            }

            return result;
        }

        /// <summary>
        /// Runs on the thread pool. It selects courses of the given type whose type entry is
        /// flagged IsOnly, ordered by course id, and builds one LibraryItem per course starting at
        /// CanOpen. For each resource kind, the cached BookInfo is reused, or created with
        /// NeedDownload, NeedUncompress and NeedData and added to the cache. The cache entry
        /// therefore exists even for courses the user has not been granted.
        /// </summary>
        private Task<List<LibraryItem>> GetCourseTypeBookInfo(int type, IList<DownloadBookResource> downloadedResource, IList<UserCourse> grantedCourse)
        {
            return Task.Run(() =>
            {
                var list = new List<LibraryItem>();
                // The second from clause works as a join on TypeId, so a course is produced once
                // for each matching IsOnly type entry.
                foreach (var course in (from r in HomeworkCourse.HomeworkCourseList from t in HomeworkCourseType.CourseTypeList where r.TypeId == type && r.TypeId == t.Id && t.IsOnly orderby r.Id select r).ToList())
                {
                    var library = new LibraryItem()
                    {
                        ItemId = course.Id,
                        ItemName = course.CourseName,
                        State = BookState.CanOpen
                    };

                    // Granted courses take each resource's state from its persisted record and
                    // SetLibraryState. Ungranted ones are marked NeedDownload without examining
                    // the cached book state.
                    bool granted = grantedCourse.Any(x => x.CourseId == course.Id);

                    var eBook = GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Ebook);
                    if (eBook == null)
                    {
                        // first time
                        eBook = new BookInfo(course.Id, ResourceType.Ebook);
                        eBook.CurrentState = BookState.NeedDownload | BookState.NeedUncompress | BookState.NeedData;
                        eBook.Name = course.CourseName;
                        AddLoadedResource(eBook);
                    }

                    if (granted)
                    {
                        // A persisted record overwrites the cached state on every build, so the
                        // database value replaces whatever state the shared object carried.
                        var brso = downloadedResource.FirstOrDefault(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Ebook);
                        if (brso != null)
                        {
                            eBook.CurrentState = brso.CurrentState;
                        }

                        SetLibraryState(library, eBook);
                    }
                    else
                    {
                        library.State = BookState.NeedDownload;
                    }

                    // Same pattern as the e-book. SetLibraryState runs for each resource in turn
                    // on the same library, so a later resource can overwrite the state an earlier
                    // one set, except that NeedUpdate only fills a zero state.
                    var workBook = GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Workbook);
                    if (workBook == null)
                    {
                        // first time
                        workBook = new BookInfo(course.Id, ResourceType.Workbook);
                        workBook.CurrentState = BookState.NeedDownload | BookState.NeedUncompress | BookState.NeedData;
                        workBook.Name = course.CourseName;
                        AddLoadedResource(workBook);
                    }

                    if (granted)
                    {
                        var brsw = downloadedResource.FirstOrDefault(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Workbook);
                        if (brsw != null)
                        {
                            workBook.CurrentState = brsw.CurrentState;
                        }

                        SetLibraryState(library, workBook);
                    }
                    else
                    {
                        library.State = BookState.NeedDownload;
                    }

                    // A CD entry is created only when at least one unit of the course has a CD, so
                    // courses without CDs never get a CD BookInfo.
                    if (HomeworkUnit.HomeworkUnitList.Any(x=>x.CourseId == course.Id && x.HasCd))
                    {
                        var cd = GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.CD);
                        if (cd == null)
                        {
                            // first time
                            cd = new BookInfo(course.Id, ResourceType.CD);
                            cd.CurrentState = BookState.NeedDownload | BookState.NeedUncompress | BookState.NeedData;
                            cd.Name = course.CourseName;
                            AddLoadedResource(cd);
                        }

                        if (granted)
                        {
                            var brso = downloadedResource.FirstOrDefault(x => x.CourseId == course.Id && x.ResourceType == ResourceType.CD);
                            if (brso!=null)
                            {
                                cd.CurrentState = brso.CurrentState;
                            }

                            SetLibraryState(library, cd);
                        }
                        else
                        {
                            library.State = BookState.NeedDownload;
                        }
                    }
                    library.SetDownloadStatus();
                    list.Add(library);
                }

                return list;
            });
        }

        /// <summary>
        /// Folds one resource's state into the library entry. NeedUpdate attaches each unit's
        /// existing download info and sets NeedUpdate only on a library whose state is still zero,
        /// so a non-zero state set earlier, such as NeedDownload from another resource, is kept.
        /// Any other non-zero book state, including combined flags, marks the library NeedDownload.
        /// </summary>
        private void SetLibraryState(LibraryItem library, BookInfo book)
        {
            // A zero state is the only case that consults the unit list and server versions; if
            // the state is still zero afterwards, the library is left as it is.
            if (book.CurrentState == 0)
                LoadUnitListAndCheckUpdate(book);
            if (book.CurrentState == 0)
                return;

            // This is an exact comparison, so a state combining NeedUpdate with another flag goes
            // to the else branch.
            if (book.CurrentState == BookState.NeedUpdate)
            {
                book.CurrentState = BookState.NeedUpdate;

                foreach (var unit in book.UnitList)
                {
                    if (unit.DownloadInfo.DownloadItem != null)
                    {
                        library.SetDownloadInfo(unit.DownloadInfo);
                    }
                }

                if (library.State == 0)
                    library.State = BookState.NeedUpdate;
            }
            else
            {
                library.State = BookState.NeedDownload;

                
                    // Only the whole-book download item is attached in this branch; unit items are
                    // considered only for NeedUpdate.
                    if (book.DownloadInfo.DownloadItem != null)
                    {
                        library.SetDownloadInfo(book.DownloadInfo);
                    }
            }
        }

        /// <summary>
        /// Builds the book's unit list from local resource records and flags units whose server
        /// version is newer. It returns early when the list is already built and the state is still
        /// zero, so each cached book checks the server once. The check runs again only after an
        /// exception has left UnitList null.
        /// </summary>
        private void LoadUnitListAndCheckUpdate(BookInfo book)
        {
            if (book.UnitList != null && book.CurrentState == 0)
                return;

            // Lazy query over all units of the course, enumerated by the unit list query in each
            // branch.
            var units = HomeworkUnit.HomeworkUnitList.Where(x => x.CourseId == book.CourseId);


            try
            {
                switch (book.ResourceType)
                {
                    case ResourceType.Workbook:

                        var workbook = DbHelper.DB.GetCourseWorkbook(book.CourseId).Result;

                        var serverRes = new List<HomeworkWorkbookResource>();

                        // Offline, serverRes stays empty, so the unit list is still built but no
                        // unit is flagged for update.
                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {
                            var request = RestService.SendRequest(new Dictionary<string, string>
                            {
                                {"cid", book.CourseId.ToString()}
                            }, "homework", "workbook_res_ver").Result;

                            if (request.Code == RequestResultCode.Success)
                            {
                                serverRes = JsonConvert.DeserializeObject<List<Model.DB.HomeworkWorkbookResource>>(
                                    request.Data.ToString());
                            }
                        }

                        // Only units that have both a local workbook record and HasWorkbook set
                        // appear, in OrderNum order. A unit known only to the server finds no
                        // match in the comparison below and is skipped.
                        book.UnitList = (from r in workbook
                            from u in units
                            where r.UnitId == u.Id && u.HasWorkbook
                            orderby u.OrderNum
                            select new UnitInfo(r.UnitId, ResourceType.Workbook)
                            {
                                Name = u.ShortName,
                                FullName = u.UnitName
                            }).ToList();

                        // Title and file versions are compared separately and OR-ed into
                        // UpdateType. For example, server TitleVersion 3 and FileVersion 5 against
                        // local 2 and 5 flags only Title, which still counts as needing an update.
                        foreach (var item in serverRes)
                        {
                            var record = workbook.FirstOrDefault(x => x.UnitId == item.UnitId);
                            var unit = book.UnitList.FirstOrDefault(x => x.ID == item.UnitId);
                            if (unit != null && record != null)
                            {
                                if (item.TitleVersion > record.TitleVersion)
                                {
                                    unit.UpdateType |= UpdateType.Title;
                                }
                                if (item.FileVersion > record.FileVersion)
                                {
                                    unit.UpdateType |= UpdateType.File;
                                }
                            }
                        }

                        break;
                    case ResourceType.Ebook:
                    {
                        var ebook = DbHelper.DB.GetCourseEBook(book.CourseId).Result;


                        var serverEbookRes = new List<HomeworkEBook>();

                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {
                            var request = RestService.SendRequest(new Dictionary<string, string>
                            {
                                {"cid", book.CourseId.ToString()}
                            }, "homework", "ebook_res_ver").Result;

                            if (request.Code == RequestResultCode.Success)
                            {
                                serverEbookRes = JsonConvert.DeserializeObject<List<Model.DB.HomeworkEBook>>(
                                    request.Data.ToString());
                            }
                        }

                        book.UnitList = (from r in ebook
                            from u in units
                            where r.UnitId == u.Id && u.HasEbook
                            orderby u.OrderNum
                            select new UnitInfo(r.UnitId, ResourceType.Ebook)
                            {
                                Name = u.ShortName,
                                FullName = u.UnitName
                            }).ToList();

                        // An e-book unit carries a single Version; a newer one sets UpdateType to
                        // File outright rather than OR-ing it.
                        foreach (var item in serverEbookRes)
                        {
                            var record = ebook.FirstOrDefault(x => x.UnitId == item.UnitId);
                            if (record != null)
                            {
                                if (item.Version > record.Version)
                                {
                                    var unit = book.UnitList.FirstOrDefault(x => x.ID == item.UnitId);
                                    if (unit != null)
                                    {
                                        unit.UpdateType = UpdateType.File;
                                    }
                                }
                            }
                        }

                        break;
                    }

                    case ResourceType.CD:
                    {
                        var cdl = DbHelper.DB.GetCourseCd(book.CourseId).Result;

                        var serverCdRes = new List<HomeworkCD>();

                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {
                            var request = RestService.SendRequest(new Dictionary<string, string>
                            {
                                {"cid", book.CourseId.ToString()}
                            }, "homework", "cd_res_ver").Result;

                            if (request.Code == RequestResultCode.Success)
                            {
                                serverCdRes = JsonConvert.DeserializeObject<List<HomeworkCD>>(request.Data.ToString());
                            }
                        }

                        // There is no orderby here, so CD units keep the order the join produces
                        // rather than OrderNum.
                        book.UnitList = (from r in cdl
                            from u in units
                            where r.UnitId == u.Id && u.HasCd
                            select new UnitInfo(r.UnitId, ResourceType.CD)
                            {
                                Name = u.ShortName,
                                FullName = u.UnitName
                            }).ToList();

                        foreach (var item in serverCdRes)
                        {
                            var record = cdl.FirstOrDefault(x => x.UnitId == item.UnitId);
                            if (record != null)
                            {
                                if (item.Version > record.Version)
                                {
                                    var unit = book.UnitList.FirstOrDefault(x => x.ID == item.UnitId);
                                    if (unit != null)
                                    {
                                        unit.UpdateType = UpdateType.File;
                                    }
                                }
                            }
                        }

                        break;
                    }
                }
            }
            catch
            {
                // Any exception from the database, the request or deserialisation, including one
                // wrapped by .Result, lands here. A null UnitList skips the update flagging below
                // and lets the next call retry instead of returning early.
                book.UnitList = null;
            }

            if (book.UnitList != null)
            {
                // A single flagged unit makes the whole book NeedUpdate; a book with no flagged
                // unit keeps state zero.
                if (book.UnitList.Any(x => x.UpdateType != 0))
                {
                    book.CurrentState = BookState.NeedUpdate;
                }
            }
        }

        /// <summary>
        /// Returns a cold task that the caller must Start; its body blocks on each request with
        /// .Result. It requests whole-book URLs for resources flagged NeedDownload and per-unit
        /// URLs for resources in NeedUpdate. It creates a downloader item for each, carrying the
        /// current allowMobileNet, and attaches the items to the resources and the library. It then
        /// starts them if the library reports downloading, or sets CanOpen otherwise.
        /// </summary>
        private Task SetDownloadTask(LibraryItem library)
        {
            return new Task(() =>
            {
                var downloadItems = new List<IDownloadItem>();

                // Creates an empty list whose element type is the anonymous {type, name, url},
                // giving DeserializeAnonymousType a template. If no whole-book download is needed,
                // it stays empty.
                var data = Enumerable.Repeat(new
                {
                    type = 0,
                    name = string.Empty,
                    url = string.Empty
                }, 1).ToList();
                data.Clear();

                // Only cached resources of this course with a non-zero state take part.
                var loadedResourceItem = GetBooks(x => x.CourseId == library.ItemId && x.CurrentState != 0);

                // Comma-separated integer ResourceType values of the resources needing a full
                // download. It is empty when only updates are pending, and then course_res is not
                // called.
                var typeString = string.Join(",", loadedResourceItem.Where(x => x.CurrentState.HasFlag(BookState.NeedDownload)).Select(x => (int)x.ResourceType));
                if (!string.IsNullOrEmpty(typeString))
                {
                    var result = RestService.SendRequest(new Dictionary<string, string>()
                    {
                        {"cid", library.ItemId.ToString()},
                        {"type", typeString}
                    }, "homework", "course_res").Result;



                    // On failure, the server message is shown on the main thread and the task ends
                    // before any item is created, leaving the library state as it was.
                    if (result.Code != RequestResultCode.Success)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await DisplayAlert("提示", result.Data.ToString(), "确定");
                        });
                        return;
                    }

                    data = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), data);

                    // The grant hook runs only after course_res succeeded, never on the
                    // update-only path.
                    UpdateGrantedCourse(library);
                }

                // Persisted records for this course. Where is lazy, so each FirstOrDefault below
                // scans the list read here.
                var downloadedResource = DbHelper.DB.GetTableDataList<DownloadBookResource>().Result.Where(x => x.CourseId == library.ItemId);

                foreach (var resource in loadedResourceItem)
                {
                    switch (resource.ResourceType)
                    {
                        case ResourceType.Workbook:
                            // NeedUpdate fetches only the flagged units. Each returned record
                            // becomes an item at the response's base url plus ResFile and is added
                            // to downloadItems, so the loop at the end starts it.
                            if (resource.CurrentState == BookState.NeedUpdate)
                            {
                                var unitList = resource.UnitList.Where(x => x.UpdateType != 0);

                                var result = RestService.SendRequest(new Dictionary<string, string>()
                                {
                                    {"uid", string.Join(",", unitList.Select(x => x.ID))}
                                }, "homework", "workbook_res").Result;

                                if (result.Code == RequestResultCode.Success)
                                {
                                    var template = new { url = string.Empty, data = new List<HomeworkWorkbookResource>()};
                                    var info = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), template);
                                    foreach (var res in info.data)
                                    {
                                        var unit = unitList.FirstOrDefault(x => x.ID == res.UnitId);
                                        if (unit != null)
                                        {
                                            var remoteUrl = info.url + res.ResFile;
                                            var localPath = DependencyService.Get<IFileHelper>()
                                                .GetWorkbookResourcePath(res.ResFile);
                                            var item = FileDownloader.Current.CreateItem(unit.DownloadInfo.DownloadId, remoteUrl, localPath);
                                            item.AllowMobileNet = allowMobileNet;
                                            unit.SetDownloadItem(item);
                                            downloadItems.Add(item);
                                            library.SetDownloadInfo(unit.DownloadInfo);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Whole-book path. A persisted record with state zero is applied
                                // through SetLibraryState, and break leaves only the switch, so
                                // the loop continues with the next resource.
                                var record = downloadedResource.FirstOrDefault(x =>
                                    x.ResourceType == ResourceType.Workbook);
                                if (record != null)
                                {
                                    resource.CurrentState = record.CurrentState;
                                    if (record.CurrentState == 0)
                                    {
                                        SetLibraryState(library, resource);
                                        break;
                                    }
                                }

                                var localPath = string.Empty;
                                var remoteUrl = string.Empty;
                                // Takes the course_res entry whose type is 1; if none came back,
                                // the item is created with an empty url and path. This item is not
                                // added to downloadItems, so the Start loop at the end does not
                                // start it directly.
                                var bookItem = data.FirstOrDefault(x => x.type == 1);
                                if (bookItem != null)
                                {
                                    localPath = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(bookItem.name);
                                    remoteUrl = bookItem.url;
                                }

                                var item = FileDownloader.Current.CreateItem(resource.DownloadInfo.DownloadId, remoteUrl, localPath);
                                item.AllowMobileNet = allowMobileNet;
                                resource.SetDownloadItem(item);
                                library.SetDownloadInfo(resource.DownloadInfo);
                            }
                            break;
                        // Same flow as the workbook, using the e-book endpoints, the entry whose
                        // type is 2, and the e-book resource path.
                        case  ResourceType.Ebook:
                            if (resource.CurrentState == BookState.NeedUpdate)
                            {
                                var unitList = resource.UnitList.Where(x => x.UpdateType != 0);

                                var result = RestService.SendRequest(new Dictionary<string, string>()
                                {
                                    {"uid", string.Join(",", unitList.Select(x => x.ID))}
                                }, "homework", "ebook_res").Result;

                                if (result.Code == RequestResultCode.Success)
                                {
                                    var template = new { url = string.Empty, data = new List<HomeworkEBook>() };
                                    var info = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), template);
                                    foreach (var res in info.data)
                                    {
                                        var unit = unitList.FirstOrDefault(x => x.ID == res.UnitId);
                                        if (unit != null)
                                        {
                                            var remoteUrl = info.url + res.ResFile;
                                            var localPath = DependencyService.Get<IFileHelper>()
                                                .GetEBookResourcePath(res.ResFile);
                                            var item = FileDownloader.Current.CreateItem(unit.DownloadInfo.DownloadId, remoteUrl, localPath);
                                            item.AllowMobileNet = allowMobileNet;
                                            unit.SetDownloadItem(item);
                                            downloadItems.Add(item);
                                            library.SetDownloadInfo(unit.DownloadInfo);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var record = downloadedResource.FirstOrDefault(x =>
                                    x.ResourceType == ResourceType.Ebook);
                                if (record != null)
                                {
                                    resource.CurrentState = record.CurrentState;
                                    if (record.CurrentState == 0)
                                    {
                                        SetLibraryState(library, resource);
                                        break;
                                    }
                                }

                                var localPath = string.Empty;
                                var remoteUrl = string.Empty;
                                var bookItem = data.FirstOrDefault(x => x.type == 2);
                                if (bookItem != null)
                                {
                                    localPath = DependencyService.Get<IFileHelper>().GetEBookResourcePath(bookItem.name);
                                    remoteUrl = bookItem.url;
                                }

                                var item = FileDownloader.Current.CreateItem(resource.DownloadInfo.DownloadId, remoteUrl, localPath);
                                item.AllowMobileNet = allowMobileNet;
                                resource.SetDownloadItem(item);
                                library.SetDownloadInfo(resource.DownloadInfo);
                            }
                            break;

                        // Same flow again, with the CD endpoints, the entry whose type is 4, and
                        // the CD resource path.
                        case ResourceType.CD:
                            if (resource.CurrentState == BookState.NeedUpdate)
                            {
                                var unitList = resource.UnitList.Where(x => x.UpdateType != 0);

                                var result = RestService.SendRequest(new Dictionary<string, string>()
                                {
                                    {"uid", string.Join(",", unitList.Select(x => x.ID))}
                                }, "homework", "cd_res").Result;

                                if (result.Code == RequestResultCode.Success)
                                {
                                    var template = new { url = string.Empty, data = new List<HomeworkCD>() };
                                    var info = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), template);
                                    foreach (var res in info.data)
                                    {
                                        var unit = unitList.FirstOrDefault(x => x.ID == res.UnitId);
                                        if (unit != null)
                                        {
                                            var remoteUrl = info.url + res.ResFile;
                                            var localPath = DependencyService.Get<IFileHelper>()
                                                .GetCdResourcePath(res.ResFile);
                                            var item = FileDownloader.Current.CreateItem(unit.DownloadInfo.DownloadId, remoteUrl, localPath);
                                            item.AllowMobileNet = allowMobileNet;
                                            unit.SetDownloadItem(item);
                                            downloadItems.Add(item);
                                            library.SetDownloadInfo(unit.DownloadInfo);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var record = downloadedResource.FirstOrDefault(x =>
                                    x.ResourceType == ResourceType.CD);
                                if (record != null)
                                {
                                    resource.CurrentState = record.CurrentState;
                                    if (record.CurrentState == 0)
                                    {
                                        SetLibraryState(library, resource);
                                        break;
                                    }
                                }

                                var localPath = string.Empty;
                                var remoteUrl = string.Empty;
                                var bookItem = data.FirstOrDefault(x => x.type == 4);
                                if (bookItem != null)
                                {
                                    localPath = DependencyService.Get<IFileHelper>().GetCdResourcePath(bookItem.name);
                                    remoteUrl = bookItem.url;
                                }

                                var item = FileDownloader.Current.CreateItem(resource.DownloadInfo.DownloadId, remoteUrl, localPath);
                                item.AllowMobileNet = allowMobileNet;
                                resource.SetDownloadItem(item);
                                library.SetDownloadInfo(resource.DownloadInfo);
                            }
                            break;
                    }
                }

               

                // The status is recomputed after all items are attached. Only when the library
                // reports downloading are the unit items started and StartDownload called on every
                // loaded resource of the course, including any restored as complete above.
                library.SetDownloadStatus();
                if (library.DownloadInfo.IsDownloading)
                {
                    foreach (var downloadItem in downloadItems)
                    {
                        FileDownloader.Current.Start(downloadItem);
                    }

                    foreach (var resources in loadedResourceItem)
                    {
                        resources.StartDownload();
                    }
                }
                else
                {
                    library.State = BookState.CanOpen;
                }
            });
        }
        

        /// <summary>
        /// A null type clears the whole cache; otherwise only books of that resource type are
        /// removed. GetCourseTypeBookInfo then creates fresh ones on its next build.
        /// </summary>
        public static void ClearLoadedResourceType(ResourceType? type=null)
        {
            if (type == null)
                ClearLoadedResource(null);
            else
                ClearLoadedResource(x => x.ResourceType == type.Value);
        }

        /// <summary>
        /// A null match clears everything; otherwise RemoveAll runs under the write lock, which
        /// waits for current readers to leave.
        /// </summary>
        public static void ClearLoadedResource(Predicate<BookInfo> match)
        {
            cacheLock.EnterWriteLock();
            try
            {
                if (match == null)
                    LoadedResourceItems.Clear();
                else
                    LoadedResourceItems.RemoveAll(match);
            }
            finally
            {
                cacheLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// No duplicate check is made here; GetCourseTypeBookInfo calls GetOneBook before adding.
        /// </summary>
        public static void AddLoadedResource(BookInfo book)
        {
            cacheLock.EnterWriteLock();
            try
            {
                LoadedResourceItems.Add(book);
            }
            finally
            {
                cacheLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Returns the first match or null, running the predicate while the read lock is held. The
        /// result is the shared cached object, and later changes to it happen outside the lock.
        /// </summary>
        public static BookInfo GetOneBook(Func<BookInfo, bool> func)
        {
            cacheLock.EnterReadLock();
            try
            {
                return LoadedResourceItems.FirstOrDefault(func);
            }
            finally
            {
                cacheLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Copies the matches into a new list under the read lock, so callers can enumerate it
        /// after the lock is released; the BookInfo objects in it are still the shared ones.
        /// </summary>
        public static List<BookInfo> GetBooks(Func<BookInfo,bool>func)
        {
            cacheLock.EnterReadLock();
            try
            {
                return LoadedResourceItems.Where(func).ToList();
            }
            finally
            {
                cacheLock.ExitReadLock();
            }
        }
    }
}
