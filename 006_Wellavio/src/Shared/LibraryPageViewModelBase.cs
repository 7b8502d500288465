/*
 * Lists the courses of one selected book type and lets the user open or download each course's
 * e-book and workbook, plus its CD when any unit of the course has a CD. Changing SelectBookType
 * saves the choice to Settings and calls LoadData. LoadData reads downloaded resources and granted
 * courses from the local database on a background task, builds LibraryItem lists through
 * GetCourseTypeBookInfo, and caches one list per type. Per-resource BookInfo objects live in a
 * static list that every instance shares, guarded by a reader-writer lock. SetLibraryState and
 * LoadUnitListAndCheckUpdate compare local and server versions and fold each resource's state into
 * its item's State. Tapping an item either opens its content or builds a download task with
 * SetDownloadTask, which the tap handler starts only after the network and Wi-Fi checks pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Teacher.Core;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    /// <summary>
    /// Subclasses fill in the virtual hooks ClosePage, UpdateGrantedCourse, OpenCourseContent and
    /// CheckDownloadAuth. The base versions do nothing, complete at once, or approve every
    /// download.
    /// </summary>
    public class LibraryPageViewModelBase : NavigateViewModelBase
    {
        /// <summary>
        /// The saved default goes through the SelectBookType setter, so a nonzero default triggers
        /// OnSelectBookTypeChanged and a first LoadData here. A default of 0 equals the field's
        /// initial value, so nothing loads. Because OnSelectBookTypeChanged is virtual, an override
        /// runs before the derived class's constructor body.
        /// </summary>
        public LibraryPageViewModelBase(MvvmCross.Navigation.IMvxNavigationService service) : base(service)
        {
            SelectBookType = Settings.LibraryDefault;
        }

        /// <summary>
        /// Records that mobile data is allowed for this instance. It is set when the user confirms
        /// the no-Wi-Fi prompt or when the Wi-Fi-only setting is off, cleared when the prompt is
        /// declined, and copied onto every download item created in SetDownloadTask.
        /// </summary>
        protected bool allowMobileNet;
        private int _selectBookType;

        /// <summary>
        /// The setter ignores an equal value, so reselecting the current type causes no save or
        /// reload. On a change it saves and starts the reload before raising PropertyChanged.
        /// </summary>
        public int SelectBookType
        {
            get => _selectBookType;
            set
            {
                if (_selectBookType == value)
                    return;
                _selectBookType = value;
                OnSelectBookTypeChanged();
                RaisePropertyChanged(() => SelectBookType);
            }
        }

        /// <summary>
        /// Called by ClosedCommand after the shown list and the cache are cleared; the base does
        /// nothing.
        /// </summary>
        protected virtual void ClosePage()
        {
        }
        /// <summary>
        /// Caches the built item lists, keyed by SelectBookType. LoadData reads and writes it from
        /// background tasks and ClosedCommand clears it, so every access takes a lock on the
        /// dictionary itself.
        /// </summary>
        private Dictionary<int, List<LibraryItem>> _libraries = new Dictionary<int, List<LibraryItem>>();
        /// <summary>
        /// Starts true, so the page shows loading until some LoadData call completes, including
        /// when the constructor loaded nothing.
        /// </summary>
        private bool _isLoading = true;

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
        /// Equals compares lists by reference, so assigning the same cached list again raises
        /// nothing. A real change also raises a notification for ClosedCommand.
        /// </summary>
        public List<LibraryItem> SelectedLibraries
        {
            get => _selectedLibraries;
            set
            {
                if (Equals(SelectedLibraries, value))
                    return;
                _selectedLibraries = value;
                RaisePropertyChanged(() => ClosedCommand);
                RaisePropertyChanged(() => SelectedLibraries);
            }
        }

        /// <summary>
        /// Each read of this property builds a new command. For an item not ready to open, the
        /// handler checks download permission and handles an unfinished download. It then builds
        /// the download task and starts it only when online and, if Wi-Fi-only is on, only on Wi-Fi
        /// or with mobile data approved. For an openable item it asks the user which e-book content
        /// to open. Every exit path calls tcs.SetResult(true) before returning.
        /// </summary>
        public ICommand BookTappedCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var library = obj as LibraryItem;
            if (library.State != BookState.CanOpen)
            {
                // A false from the hook ends the tap without downloading anything.
                if (!await CheckDownloadAuth(library))
                {
                    tcs.SetResult(true);
                    return;
                }

                // DisplayAlert returns true for the first button, here "restart". That path
                // cancels the unfinished unit downloads and releases the item before a fresh task
                // is built. The "continue" button ends the tap and leaves the current download
                // running.
                if (library.DownloadInfo.IsDownloading)
                {
                    if (await DisplayAlert("提示", "当前下载未完成，重新开始吗？", "重新开始", "继续"))
                    {
                        foreach (var info in library.DownloadingItems)
                        {
                            if (info.DownloadItem != null)
                            {
                                var status = info.DownloadItem.Status;
                                if (status == DownloadStatus.Pending || status == DownloadStatus.Running ||
                                    status == DownloadStatus.Paused)
                                {
                                    // Only pending, running or paused items are cancelled; items
                                    // in any other status are left untouched.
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

                // The task is built cold here and started only below, so with no network it never
                // runs and nothing is queued.
                var downloadTask = SetDownloadTask(library);
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    if (Settings.WifiSwitch)
                    {
                        // The prompt appears only when Wi-Fi is not among the connection profiles
                        // and mobile data has not yet been approved. After one approval, later
                        // taps in this instance skip it.
                        if (!Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) && !allowMobileNet)
                        {
                            if (!await NavigationService.Navigate<WithoutWIFIConfirmViewModel, bool, bool>(true))
                            {
                                allowMobileNet = false;
                                tcs.SetResult(true);
                                return;
                            }
                            // The approval stays in the field, so download items created by this
                            // tap and by later taps get AllowMobileNet set.
                            allowMobileNet = true;
                        }
                    }
                    else
                    {
                        // With the Wi-Fi-only setting off, mobile data is always allowed.
                        allowMobileNet = true;
                    }
                    downloadTask.Start();
                }
                else
                {
                    // Without a network only an alert is shown, and the built task is dropped
                    // unstarted.
                    await DisplayAlert("提示", "没有网络连接", "确定");
                }
            }
            else
            {
                // The selection starts with the e-book resource type and this item's id. A null
                // result means the user backed out, and nothing opens.
                var selection = await NavigationService.Navigate<CourseContentSelectViewModel, CourseContentSelection, CourseContentSelection?>(
                    new CourseContentSelection(ResourceType.Ebook, library.ItemId, 0, false, true));
                if (selection.HasValue)
                {
                    await OpenCourseContent(selection.Value);
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// When SelectedLibraries came from LoadData, it is the same list object stored in the
        /// cache. Clearing it therefore empties that cache entry too, before the whole cache is
        /// dropped and the subclass hook closes the page.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            SelectedLibraries?.Clear();
            lock (_libraries)
            {
                _libraries.Clear();
            }
            ClosePage();
            tcs.SetResult(true);
        });

        /// <summary>
        /// 更新该课包
        /// </summary>
        protected virtual void UpdateGrantedCourse(LibraryItem library)
        {

        }

        /// <summary>
        /// Hook for opening the chosen content; the base completes at once without opening
        /// anything.
        /// </summary>
        protected virtual Task OpenCourseContent(CourseContentSelection content)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Hook that decides whether a download may start; the base allows every item.
        /// </summary>
        protected virtual Task<bool> CheckDownloadAuth(LibraryItem library)
        {
            return Task.FromResult(true);
        }
        /// <summary>
        /// Persists the new type as the default and reloads. An override that skips the base call
        /// skips both steps.
        /// </summary>
        protected virtual void OnSelectBookTypeChanged()
        {
            Settings.LibraryDefault = SelectBookType;
            LoadData();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it, and IsLoading brackets the work
        /// instead. Any refreshId other than -1 forces a fresh build; the value is used only in
        /// that test. Example: LoadData() for a type already cached returns the stored list without
        /// touching the database, while LoadData(0) rebuilds the list and replaces the cache entry.
        /// </summary>
        protected async void LoadData(int refreshId = -1)
        {
            IsLoading = true;
            // Read once, so a list is stored under the type it was loaded for.
            var type = SelectBookType;
            if (refreshId != -1)
            {
                // The refresh path assigns SelectedLibraries from inside the background task, so
                // its PropertyChanged is raised there. The cached path raises it after the await.
                await Task.Run(async () =>
                {
                    // The database calls block with GetResult inside Task.Run, so the caller's
                    // thread is not held while they run.
                    var downloadedResource = DbHelper.DB.GetTableDataList<DownloadBookResource>().GetAwaiter().GetResult();
                    var grantedCourse = DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id).GetAwaiter().GetResult();
                    var loaded = await GetCourseTypeBookInfo(type, downloadedResource, grantedCourse);
                    lock (_libraries)
                    {
                        _libraries[type] = loaded;
                    }
                    SelectedLibraries = loaded;
                });
            }
            else
            {
                // The cached path returns the list from the task and assigns it after the await.
                SelectedLibraries = await Task.Run(async () =>
                {
                    lock (_libraries)
                    {
                        // A cache hit returns the stored list object itself, so later changes to
                        // its items show on every reader of that entry.
                        if (_libraries.TryGetValue(type, out var cached))
                            return cached;
                    }
                    var downloadedResource = DbHelper.DB.GetTableDataList<DownloadBookResource>().GetAwaiter().GetResult();
                    var grantedCourse = DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id).GetAwaiter().GetResult();
                    var loaded = await GetCourseTypeBookInfo(type, downloadedResource, grantedCourse);
                    lock (_libraries)
                    {
                        _libraries[type] = loaded;
                    }

                    return loaded;
                });
            }
            IsLoading = false;
        }

        /// <summary>
        /// Holds the BookInfo objects for the whole process, looked up by course id and resource
        /// type. All instances share it, so state set on a BookInfo persists across pages and loads
        /// until ClearLoadedResource removes it.
        /// </summary>
        private static List<BookInfo> LoadedResourceItems = new List<BookInfo>();

        /// <summary>
        /// Guards only the list itself: adds and removals take the write lock and lookups take the
        /// read lock. The returned BookInfo objects are then read and changed outside the lock.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim cacheLock = new System.Threading.ReaderWriterLockSlim();


        /// <summary>
        /// A null type clears everything; otherwise only entries of that resource type are removed.
        /// After removal, the next GetCourseTypeBookInfo recreates those entries in the initial
        /// need-data, need-download, need-uncompress state, and their unit lists load again.
        /// </summary>
        public static void ClearLoadedResourceType(ResourceType? type)
        {
            if (type == null)
            {
                ClearLoadedResource(null);
            }
            else
            {
                ClearLoadedResource(x => x.ResourceType == type);
            }
        }
        /// <summary>
        /// A null match empties the list; otherwise RemoveAll drops each entry the predicate
        /// matches.
        /// </summary>
        public static void ClearLoadedResource(Predicate<BookInfo> match = null)
        {
            cacheLock.EnterWriteLock();
            try
            {
                if (match == null)
                {
                    LoadedResourceItems.Clear();
                }
                else
                {
                    LoadedResourceItems.RemoveAll(match);
                }
            }
            finally
            {
                cacheLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Adds without checking for an existing entry; callers look up with GetOneBook first.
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
        /// Returns the first match or null. The lookup runs under the read lock, but the returned
        /// object is shared and used without it.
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
        /// Returns a new list, so callers can iterate it while other threads add or remove entries.
        /// The elements are still the shared objects.
        /// </summary>
        public static List<BookInfo> GetBooks(Func<BookInfo, bool> func)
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

        /// <summary>
        /// 加载当前课程类型的教材列表
        /// </summary>
        protected static Task<List<LibraryItem>> GetCourseTypeBookInfo(int type,
            IList<DownloadBookResource> downloadedResource,
            IList<UserCourse> grantedCourse)
        {
            // Runs on the thread pool; GetOneBook and AddLoadedResource take the cache lock on
            // each call.
            return Task.Run(() =>
            {
                var list = new List<LibraryItem>();
                // Pairs every course with every course type and keeps a course only when its
                // TypeId is the requested type and a type with that id has IsOnly set. Results are
                // sorted by the course's Order. A course whose type lacks IsOnly is left out, and
                // if two type entries share the id and both have IsOnly, the course appears twice.
                foreach (var course in HomeworkCourse.CourseList
                    .SelectMany(p => HomeworkCourseType.CourseTypeList,
                        (r, t) => new { c = r, t })
                    .Where(a => a.c.TypeId == type && a.c.TypeId == a.t.Id && a.t.IsOnly)
                    .OrderBy(a => a.c.Order)
                    .Select(a => a.c).ToList())
                {
                    // The item starts as CanOpen, and each resource can only lower it.
                    // SetLibraryState leaves it alone for an openable resource, sets NeedUpdate
                    // only while it is still CanOpen, and sets NeedDownload otherwise. Example for
                    // a granted course: e-book NeedUpdate, workbook CanOpen and CD needing
                    // download give NeedUpdate, then no change, then NeedDownload.
                    var item = new LibraryItem
                    {
                        ItemId = course.Id,
                        ItemName = course.CourseName,
                        State = BookState.CanOpen
                    };
                    // A course the user has no grant for is shown as NeedDownload, and its
                    // BookInfo keeps whatever state it already had.
                    var isGrantedCourse = grantedCourse.Any(x => x.CourseId == course.Id);

                    // A missing entry is created in the need-data, need-download, need-uncompress
                    // state and stored for later loads.
                    var bookInfo = GetOneBook(x =>
                        x.CourseId == course.Id && x.ResourceType == ResourceType.Ebook);
                    if (bookInfo == null)
                    {
                        bookInfo = new BookInfo(course.Id, ResourceType.Ebook)
                        {
                            CurrentState = BookState.NeedData | BookState.NeedDownload | BookState.NeedUncompress,
                            Name = course.CourseName
                        };
                        AddLoadedResource(bookInfo);
                    }

                    if (isGrantedCourse)
                    {
                        var dbBook =
                            downloadedResource.FirstOrDefault(x =>
                                x.CourseId == course.Id && x.ResourceType == ResourceType.Ebook);
                        // The stored database state replaces the cached one, except that a
                        // NeedUpdate found earlier by the version check is kept. A database row
                        // saying CanOpen therefore cannot hide a pending update.
                        if (dbBook != null && bookInfo.CurrentState != BookState.NeedUpdate)
                        {
                            bookInfo.CurrentState = dbBook.CurrentState;
                        }

                        SetLibraryState(item, bookInfo);
                    }
                    else
                    {
                        item.State = BookState.NeedDownload;
                    }

                    bookInfo = GetOneBook(x =>
                        x.CourseId == course.Id && x.ResourceType == ResourceType.Workbook);
                    if (bookInfo == null)
                    {
                        bookInfo = new BookInfo(course.Id, ResourceType.Workbook)
                        {
                            CurrentState = BookState.NeedData | BookState.NeedDownload | BookState.NeedUncompress,
                            Name = course.CourseName
                        };
                        AddLoadedResource(bookInfo);
                    }


                    // Same steps for the workbook. The item's state carries over from the e-book,
                    // so this step can only lower it further.
                    if (isGrantedCourse)
                    {
                        var dbBook =
                            downloadedResource.FirstOrDefault(x =>
                                x.CourseId == course.Id && x.ResourceType == ResourceType.Workbook);
                        if (dbBook != null && bookInfo.CurrentState != BookState.NeedUpdate)
                        {
                            bookInfo.CurrentState = dbBook.CurrentState;
                        }

                        SetLibraryState(item, bookInfo);
                    }
                    else
                    {
                        item.State = BookState.NeedDownload;
                    }

                    // The CD resource exists only when at least one unit of the course has a CD;
                    // otherwise its BookInfo is never created.
                    if (HomeworkCourse.UnitList.Any(x => x.CourseId == course.Id && x.HasCd))
                    {

                        bookInfo = GetOneBook(x =>
                            x.CourseId == course.Id && x.ResourceType == ResourceType.CD);
                        if (bookInfo == null)
                        {
                            bookInfo = new BookInfo(course.Id, ResourceType.CD)
                            {
                                CurrentState = BookState.NeedData | BookState.NeedDownload | BookState.NeedUncompress,
                                Name = course.CourseName
                            };
                            AddLoadedResource(bookInfo);
                        }


                        if (isGrantedCourse)
                        {
                            var dbBook =
                                downloadedResource.FirstOrDefault(x =>
                                    x.CourseId == course.Id && x.ResourceType == ResourceType.CD);
                            if (dbBook != null && bookInfo.CurrentState != BookState.NeedUpdate)
                            {
                                bookInfo.CurrentState = dbBook.CurrentState;
                            }

                            SetLibraryState(item, bookInfo);
                        }
                        else
                        {
                            item.State = BookState.NeedDownload;
                        }
                    }

                    item.SetDownloadStatus();


                    list.Add(item);
                }

                return list;
            });
        }

        /// <summary>
        /// 设置教材状态
        /// </summary>
        protected static void SetLibraryState(LibraryItem library, BookInfo book)
        {
            // Loading the unit list first lets the version check turn a CanOpen book into
            // NeedUpdate before the comparisons below.
            LoadUnitListAndCheckUpdate(book);
            if (book.CurrentState == BookState.CanOpen)
            {
                return;
            }

            // The comparison is exact: NeedUpdate matches only when it is the whole state, and any
            // other value that is not CanOpen takes the else branch.
            if (book.CurrentState == BookState.NeedUpdate)
            {
                // Attaches each unit download already created, so a running update shows on the
                // item. A book whose unit list failed to load contributes none.
                foreach (var item in book.UnitList ?? Enumerable.Empty<UnitInfo>())
                {
                    if (item.DownloadInfo.DownloadItem != null)
                        library.SetDownloadInfo(item.DownloadInfo);
                }
                // A NeedDownload set by an earlier resource is not replaced by NeedUpdate.
                if (library.State == BookState.CanOpen)
                {
                    library.State = BookState.NeedUpdate;
                }
            }
            else
            {
                // The book's own download info is attached only when a whole-book download item
                // exists.
                library.State = BookState.NeedDownload;
                if (book.DownloadInfo.DownloadItem != null)
                    library.SetDownloadInfo(book.DownloadInfo);
            }
        }

        /// <summary>
        /// Fills book.UnitList once and marks the book NeedUpdate if any unit differs from the
        /// server. By operator precedence the guard reads as UnitList != null || (state is neither
        /// CanOpen nor NeedUpdate), so a book already listed or not yet downloaded is skipped. The
        /// database and server calls block with .Result; the callers in this class reach it from
        /// tasks.
        /// </summary>
        private static void LoadUnitListAndCheckUpdate(BookInfo book)
        {
            if (book.UnitList != null || book.CurrentState != BookState.CanOpen &&
                book.CurrentState != BookState.NeedUpdate)
                return;
            var unitList = HomeworkCourse.UnitList.Where(x => x.CourseId == book.CourseId);

            try
            {
                switch (book.ResourceType)
                {
                    case ResourceType.Workbook:
                        // GroupJoin with DefaultIfEmpty is a left join. Every workbook unit
                        // appears even without a local row, and a unit with several local rows
                        // appears once per row. Units are sorted by OrderNum.
                        var workbookList = unitList.Where(x => x.HasWorkbook);
                        var resList = DbHelper.DB.GetCourseWorkbook(book.CourseId).Result;
                        var unitItems = workbookList.GroupJoin(resList, u => u.Id, r => r.UnitId,
                            (u, temp) => new { u, temp })
                            .SelectMany(a => a.temp.DefaultIfEmpty(), (a, t) => new { a, t })
                            .OrderBy(a => a.a.u.OrderNum)
                            .Select(a => new UnitInfo(a.a.u.Id, ResourceType.Workbook)
                            { Name = a.a.u.ShortName, FullName = a.a.u.UnitName }).ToList();
                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {

                            // Asks the server for the current workbook versions of the whole
                            // course.
                            var result = RestService.SendRequest(
                                new Dictionary<string, string> { { "cid", book.CourseId.ToString() } }, "homework",
                                "workbook_res_ver", false, null).Result;
                            if (result.Code == RequestResultCode.Success)
                            {
                                var list = JsonConvert.DeserializeObject<List<HomeworkWorkbookResource>>(result.Data.ToString());
                                foreach (var r in list)
                                {
                                    // Only the first UnitInfo with a matching id gets flagged. A
                                    // higher server title version adds Title, a higher file
                                    // version adds File, and both can be set; a unit with no local
                                    // row gets both. Example: local title 3 and file 5 against
                                    // server title 4 and file 5 gives Title only.
                                    var test = resList.FirstOrDefault(x => x.UnitId == r.UnitId);
                                    var item = unitItems.FirstOrDefault(x => x.ID == r.UnitId);
                                    if (item != null)
                                    {
                                        if (test != null)
                                        {
                                            //如果版本更新
                                            if (r.TitleVersion > test.TitleVersion)
                                            {
                                                item.UpdateType |= UpdateType.Title;
                                            }
                                            if (r.FileVersion > test.FileVersion)
                                            {
                                                item.UpdateType |= UpdateType.File;
                                            }
                                        }
                                        else
                                        {
                                            item.UpdateType = UpdateType.File | UpdateType.Title;
                                        }
                                    }

                                }
                                // On a successful reply the full left-joined list is kept, and
                                // break leaves the switch, skipping the offline trimming below.
                                // The NeedUpdate check after the try still runs.
                                book.UnitList = unitItems;
                                break;

                            }
                        }
                        // Reached offline or when the version request does not succeed. If the
                        // unit count differs from the local row count, the list is rebuilt as an
                        // inner join that keeps only units with a local row. Example: 5 workbook
                        // units and 3 local rows give a 3-unit list, while equal counts keep the
                        // left-joined list. No update flags are set on this path.
                        if (workbookList.Count()!=resList.Count)
                        {
                            unitItems=workbookList.SelectMany(u => resList, (u, r) => new { u, r })
                            .Where(a => a.r.UnitId == a.u.Id)
                            .OrderBy(a => a.u.OrderNum)
                            .Select(a => new UnitInfo(a.u.Id, ResourceType.Workbook)
                            { Name = a.u.ShortName, FullName = a.u.UnitName }).ToList();
                        }
                        book.UnitList = unitItems;
                        break;
                    case ResourceType.Ebook:
                        // E-book units follow the same plan, with a single Version per unit.
                        var ebookUnits = unitList.Where(x => x.HasEbook);
                        var courseEBooks = DbHelper.DB.GetCourseEBook(book.CourseId).Result;
                        var ebookItems = ebookUnits.GroupJoin(courseEBooks, u => u.Id, r => r.UnitId,
                            (u, temp) => new { u, temp })
                            .SelectMany(a => a.temp.DefaultIfEmpty(), (a, t) => new { a, t })
                            .OrderBy(a => a.a.u.OrderNum)
                            .Select(a => new UnitInfo(a.a.u.Id, ResourceType.Ebook)
                            {
                                Name = a.a.u.ShortName,
                                FullName = a.a.u.UnitName
                            }).ToList();
                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {
                            var result = RestService.SendRequest(
                                new Dictionary<string, string> { { "cid", book.CourseId.ToString() } }, "homework",
                                "ebook_res_ver", false, null).Result;
                            if (result.Code == RequestResultCode.Success)
                            {
                                var list = JsonConvert.DeserializeObject<List<HomeworkEBook>>(result.Data.ToString());
                                foreach (var r in list)
                                {
                                    var test = courseEBooks.FirstOrDefault(x => x.UnitId == r.UnitId);
                                    var item = ebookItems.FirstOrDefault(x => x.ID == r.UnitId);
                                    if (item != null)
                                    {
                                        // A missing local row or a higher server version marks the
                                        // unit for a file update. Here the flag is assigned rather
                                        // than combined.
                                        if (test == null || r.Version > test.Version)
                                        {
                                            item.UpdateType = UpdateType.File;
                                        }
                                    }
                                }
                                book.UnitList = ebookItems;
                                break;
                            }
                        }
                        // Offline trimming works as for workbooks; the rebuilt list takes the unit
                        // id from the local row and is sorted by OrderNum.
                        if (ebookUnits.Count()!=courseEBooks.Count)
                        {
                            ebookItems = courseEBooks.SelectMany(r => ebookUnits, (r, u) => new { r, u })
                            .Where(a => a.r.UnitId == a.u.Id)
                            .OrderBy(a => a.u.OrderNum)
                            .Select(a => new UnitInfo(a.r.UnitId, ResourceType.Ebook)
                            { Name = a.u.ShortName, FullName = a.u.UnitName }).ToList();

                        }
                        book.UnitList = ebookItems;
                        break;
                    case ResourceType.CD:
                        var cdUnits = unitList.Where(x => x.HasCd);
                        var courseCds = DbHelper.DB.GetCourseCd(book.CourseId).Result;
                        // CD units use the same left join but are not sorted, so they keep the
                        // order of the course's unit list.
                        var cd = cdUnits.GroupJoin(courseCds, u => u.Id, r => r.UnitId,
                            (u, temp) => new { u, temp })
                            .SelectMany(a => a.temp.DefaultIfEmpty(), (a, t) => new UnitInfo(a.u.Id, ResourceType.CD)
                            { Name = a.u.ShortName, FullName = a.u.UnitName }).ToList();

                        if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                        {
                            var result = RestService.SendRequest(
                                new Dictionary<string, string> { { "cid", book.CourseId.ToString() } }, "homework",
                                "cd_res_ver", false, null).Result;
                            if (result.Code == RequestResultCode.Success)
                            {
                                var list = JsonConvert.DeserializeObject<List<HomeworkCD>>(result.Data.ToString());
                                foreach (var r in list)
                                {
                                    var test = courseCds.FirstOrDefault(x => x.UnitId == r.UnitId);
                                    var item = cd.FirstOrDefault(x => x.ID == r.UnitId);
                                    if (item != null)
                                    {
                                        if (test == null || r.Version > test.Version)
                                        {
                                            item.UpdateType = UpdateType.File;
                                        }
                                    }
                                }

                                book.UnitList = cd;
                                break;
                            }
                        }
                        // The trimmed CD list is also unsorted; it follows the order of the local
                        // CD rows.
                        if (cdUnits.Count() != courseCds.Count)
                        {
                            cd = courseCds.SelectMany(r => cdUnits, (r, u) => new { r, u })
                                .Where(a => a.r.UnitId == a.u.Id)
                                .Select(a => new UnitInfo(a.r.UnitId, ResourceType.CD)
                                { Name = a.u.ShortName, FullName = a.u.UnitName }).ToList();
                        }
                        book.UnitList = cd;
                        break;
                }
            }
            catch
            {//如果出错就重新加载单元
                // Any failure, whether from the database, the request or the JSON, leaves UnitList
                // null so the guard lets the next call retry. The book's state is left as it was.
                book.UnitList = null;
            }

            if (book.UnitList != null)
            {
                // Example: if one unit of five has Title set, the whole book becomes NeedUpdate. A
                // book with no flagged units, or an empty list, keeps its state.
                if (book.UnitList.Any(x => x.UpdateType != UpdateType.NoUpdate))
                {
                    book.CurrentState = BookState.NeedUpdate;
                }
            }
        }

        /// <summary>
        /// 批量开始下载
        /// </summary>
        /// <param name="library">要下载的课本资源</param>
        protected Task SetDownloadTask(LibraryItem library)
        {
            // Returns an unstarted Task, which the caller must Start. The body collects this
            // course's cached books that are not openable and whose type is below Video or is
            // OtherBook. It fetches whole-book addresses for books needing a download and per-unit
            // addresses for books needing an update, creates download items, and starts them only
            // if the item then reports downloading.
            return new Task(() =>
                {
                    var itemList = new List<IDownloadItem>();
                    // Builds a typed empty list of the anonymous shape type, name, url, so
                    // DeserializeAnonymousType can fill the course_res reply into it.
                    var typeList = new[] { new { type = 0, name = "", url = "" } }.ToList();
                    typeList.Clear();
                    var books = GetBooks(x =>
                        x.CourseId == library.ItemId && x.CurrentState != BookState.CanOpen &&
                        (x.ResourceType < ResourceType.Video || x.ResourceType == ResourceType.OtherBook));
                    // Joins, comma separated, the integer resource types of books whose state has
                    // the NeedDownload flag. Books that only need an update are not included. If
                    // no book needs a download, the string is empty, no course_res request is
                    // sent, and typeList stays empty.
                    var req = string.Join(",",
                        books.Where(x => x.CurrentState.HasFlag(BookState.NeedDownload))
                        .Select(x => (int)x.ResourceType));
                    if (!string.IsNullOrEmpty(req))
                    {
                        var result = RestService.SendRequest(
                            new Dictionary<string, string> { { "cid", library.ItemId.ToString() }, { "type", req } },
                            "homework",
                            "course_res", false, null).Result;
                        // On a failed reply the server's message is shown on the main thread, and
                        // the task ends before any download item is created or any state changes.
                        if (result.Code != RequestResultCode.Success)
                        {
                            Device.BeginInvokeOnMainThread(async () => await DisplayAlert("提示", result.Data.ToString(), "确定"));
                            return;
                        }
                        typeList = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), typeList);
                        // Called only after a successful course_res reply.
                        UpdateGrantedCourse(library);
                    }

                    // Fetched once; the Where runs again over that list at each lookup below.
                    var dbBook = DbHelper.DB.GetTableDataList<DownloadBookResource>().Result
                        .Where(x => x.CourseId == library.ItemId);
                    foreach (var book in books)
                    {
                        switch (book.ResourceType)
                        {
                            case ResourceType.Workbook:
                                // An outdated book downloads only its flagged units, whose ids are
                                // sent comma separated. Each returned file gets a download item
                                // under the unit's own DownloadId, with the url built from the
                                // reply's base url plus ResFile and the path from ResFile. If the
                                // request fails, nothing is queued for this book.
                                if (book.CurrentState == BookState.NeedUpdate)
                                {
                                    var units = book.UnitList.Where(x => x.UpdateType != UpdateType.NoUpdate);
                                    var r = RestService.SendRequest(
                                        new Dictionary<string, string> { { "uid", string.Join(",", units.Select(x => x.ID)) } },
                                        "homework", "workbook_res", false, null).Result;
                                    if (r.Code == RequestResultCode.Success)
                                    {
                                        var re = new { url = "", data = new List<HomeworkWorkbookResource>() };
                                        var data = JsonConvert.DeserializeAnonymousType(r.Data.ToString(), re);
                                        foreach (var dataItem in data.data)
                                        {
                                            // Returned entries for units that are not flagged are
                                            // skipped.
                                            var item = units.FirstOrDefault(x => x.ID == dataItem.UnitId);
                                            if (item == null)
                                                continue;
                                            var url = data.url + dataItem.ResFile;
                                            var path = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(dataItem.ResFile);
                                            var downloadItem = FileDownloader.Current.CreateItem(item.DownloadInfo.DownloadId, url, path);
                                            downloadItem.AllowMobileNet = this.allowMobileNet;
                                            item.SetDownloadItem(downloadItem);
                                            // Unit items are collected in itemList and started
                                            // together at the end.
                                            itemList.Add(downloadItem);
                                            book.SetUnitDownloadInfo(item);
                                            library.SetDownloadInfo(item.DownloadInfo);
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise the stored state is refreshed from the database.
                                    // If the row says CanOpen, the book goes through
                                    // SetLibraryState, which may still find an update, and no
                                    // download item is made.
                                    var dbItem = dbBook.FirstOrDefault(x => x.ResourceType == ResourceType.Workbook);
                                    if (dbItem != null)
                                    {
                                        book.CurrentState = dbItem.CurrentState;
                                        if (dbItem.CurrentState == BookState.CanOpen)
                                        {
                                            SetLibraryState(library, book);
                                            break;
                                        }
                                    }

                                    var savePath = string.Empty;
                                    var url = string.Empty;
                                    // The reply entry with type 1 is used for the workbook. With
                                    // no matching entry, the download item gets an empty url and
                                    // path.
                                    var dbResource = typeList.FirstOrDefault(x => x.type == 1);
                                    if (dbResource != null)
                                    {
                                        savePath = DependencyService.Get<IFileHelper>().GetWorkbookResourcePath(dbResource.name);
                                        url = dbResource.url;
                                    }

                                    // The whole-book item is attached to the book but not added to
                                    // itemList, so the Start loop at the end does not start it.
                                    // Only the StartDownload calls on the books run after it.
                                    var downloadItem = FileDownloader.Current.CreateItem(book.DownloadInfo.DownloadId, url, savePath);
                                    downloadItem.AllowMobileNet = this.allowMobileNet;
                                    book.SetDownloadItem(downloadItem);
                                    library.SetDownloadInfo(book.DownloadInfo);
                                }

                                break;
                            case ResourceType.Ebook:
                                if (book.CurrentState == BookState.NeedUpdate)
                                {
                                    var units = book.UnitList.Where(x => x.UpdateType != UpdateType.NoUpdate);
                                    var r = RestService.SendRequest(
                                        new Dictionary<string, string> { { "uid", string.Join(",", units.Select(x => x.ID)) } },
                                        "homework", "ebook_res", false, null).Result;
                                    if (r.Code == RequestResultCode.Success)
                                    {
                                        var re = new { url = "", data = new List<HomeworkEBook>() };
                                        var data = JsonConvert.DeserializeAnonymousType(r.Data.ToString(), re);
                                        foreach (var dataItem in data.data)
                                        {
                                            var item = units.FirstOrDefault(x => x.ID == dataItem.UnitId);
                                            if (item == null)
                                                continue;
                                            var url = data.url + dataItem.ResFile;
                                            var path = DependencyService.Get<IFileHelper>().GetEBookResourcePath(dataItem.ResFile);
                                            var downloadItem = FileDownloader.Current.CreateItem(item.DownloadInfo.DownloadId, url, path);
                                            downloadItem.AllowMobileNet = this.allowMobileNet;
                                            item.SetDownloadItem(downloadItem);
                                            itemList.Add(downloadItem);
                                            book.SetUnitDownloadInfo(item);
                                            library.SetDownloadInfo(item.DownloadInfo);
                                        }
                                    }

                                }
                                else
                                {
                                    var dbItem = dbBook.FirstOrDefault(x => x.ResourceType == ResourceType.Ebook);
                                    if (dbItem != null)
                                    {
                                        book.CurrentState = dbItem.CurrentState;
                                        if (dbItem.CurrentState == BookState.CanOpen)
                                        {
                                            SetLibraryState(library, book);
                                            break;
                                        }
                                    }

                                    var savePath = string.Empty;
                                    var url = string.Empty;
                                    // The e-book uses the reply entry with type 2, with the same
                                    // empty fallback.
                                    var dbResource = typeList.FirstOrDefault(x => x.type == 2);
                                    if (dbResource != null)
                                    {
                                        savePath = DependencyService.Get<IFileHelper>().GetEBookResourcePath(dbResource.name);
                                        url = dbResource.url;
                                    }

                                    var downloadItem = FileDownloader.Current.CreateItem(book.DownloadInfo.DownloadId, url, savePath);
                                    downloadItem.AllowMobileNet = this.allowMobileNet;
                                    book.SetDownloadItem(downloadItem);
                                    library.SetDownloadInfo(book.DownloadInfo);
                                }

                                break;
                            case ResourceType.CD:
                                if (book.CurrentState == BookState.NeedUpdate)
                                {
                                    var units = book.UnitList.Where(x => x.UpdateType != UpdateType.NoUpdate);
                                    var r = RestService.SendRequest(
                                        new Dictionary<string, string> { { "uid", string.Join(",", units.Select(x => x.ID)) } },
                                        "homework", "cd_res", false, null).Result;
                                    if (r.Code == RequestResultCode.Success)
                                    {
                                        var re = new { url = "", data = new List<HomeworkCD>() };
                                        var data = JsonConvert.DeserializeAnonymousType(r.Data.ToString(), re);
                                        foreach (var dataItem in data.data)
                                        {
                                            var item = units.FirstOrDefault(x => x.ID == dataItem.UnitId);
                                            if (item == null)
                                                continue;
                                            var url = data.url + dataItem.ResFile;
                                            var path = DependencyService.Get<IFileHelper>().GetCdResourcePath(dataItem.ResFile);
                                            var downloadItem = FileDownloader.Current.CreateItem(item.DownloadInfo.DownloadId, url, path);
                                            downloadItem.AllowMobileNet = this.allowMobileNet;
                                            item.SetDownloadItem(downloadItem);
                                            itemList.Add(downloadItem);
                                            book.SetUnitDownloadInfo(item);
                                            library.SetDownloadInfo(item.DownloadInfo);
                                        }
                                    }
                                }
                                else
                                {
                                    var dbItem = dbBook.FirstOrDefault(x => x.ResourceType == ResourceType.CD);
                                    if (dbItem != null)
                                    {
                                        book.CurrentState = dbItem.CurrentState;
                                        if (dbItem.CurrentState == BookState.CanOpen)
                                        {
                                            SetLibraryState(library, book);
                                            break;
                                        }
                                    }

                                    var savePath = string.Empty;
                                    var url = string.Empty;
                                    // The CD uses the reply entry with type 4, with the same empty
                                    // fallback.
                                    var dbResource = typeList.FirstOrDefault(x => x.type == 4);
                                    if (dbResource != null)
                                    {
                                        savePath = DependencyService.Get<IFileHelper>().GetCdResourcePath(dbResource.name);
                                        url = dbResource.url;
                                    }

                                    var downloadItem = FileDownloader.Current.CreateItem(book.DownloadInfo.DownloadId, url, savePath);
                                    downloadItem.AllowMobileNet = allowMobileNet;
                                    book.SetDownloadItem(downloadItem);


                                    library.SetDownloadInfo(book.DownloadInfo);
                                }
                                break;
                            case ResourceType.OtherBook:
                                {
                                    // The other books (学前测评) come whole only, type 11 in the
                                    // course_res reply.
                                    var dbResource = typeList.FirstOrDefault(x => x.type == (int)ResourceType.OtherBook);
                                    var downloadItem = FileDownloader.Current.CreateItem(book.DownloadInfo.DownloadId, dbResource?.url ?? string.Empty,
                                        dbResource == null ? string.Empty : DependencyService.Get<IFileHelper>().GetOtherBookResourcePath(dbResource.name));
                                    downloadItem.AllowMobileNet = allowMobileNet;
                                    book.SetDownloadItem(downloadItem);
                                    library.SetDownloadInfo(book.DownloadInfo);
                                }
                                break;
                        }
                    }

                    // Runs before library.DownloadInfo.IsDownloading is read below, after every
                    // book's download info has been attached.
                    library.SetDownloadStatus();

                    // When downloading, every unit item is started, then StartDownload is called
                    // on every book in books, including any found openable in the database.
                    // Otherwise the item is marked CanOpen.
                    if (library.DownloadInfo.IsDownloading)
                    {
                        foreach (var item in itemList)
                        {
                            FileDownloader.Current.Start(item);
                        }

                        foreach (var book in books)
                        {
                            book.StartDownload();
                        }
                    }
                    else
                    {
                        library.State = BookState.CanOpen;
                    }
                }
            );
        }
    }


}
