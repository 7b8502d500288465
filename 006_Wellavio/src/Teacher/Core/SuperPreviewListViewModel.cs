/*
 * Shows the preview missions of one unit of a course, after making sure the course's preview
 * resource is downloaded and current. Prepare takes the course and unit ids, and Initialize zeroes
 * a course id that has no preview units. The first ViewAppearing runs LoadBook, which checks the
 * user's granted courses, finds or registers the BookInfo and calls CheckDownloadCurrent. That
 * method resumes an existing download, or compares local and server versions, asks whether to
 * download or update, applies the Wi-Fi setting and starts DownloadResource. When the resource can
 * open, directly or through OnDownloadCompleted, LoadData reads the unit's missions from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{

    public class SuperPreviewListViewModel : NavigateViewModelBase<int[]>
    {
        /// <summary>
        /// Kept for the life of this view model once the user accepts mobile data or the Wi-Fi-only
        /// setting is off. After that the cellular prompt is not shown again, and the value is
        /// passed to the download item.
        /// </summary>
        private bool allowMobile;

        #region Variables
        /// <summary>
        /// Set by Prepare; Initialize may reset it to 0, which makes LoadBook show the no-course
        /// alert and close.
        /// </summary>
        private int _courseId;
        private int _uid;

        private List<PreviewMission> _previewMissions;
        private PreviewUnitItem _showUnit;
        /// <summary>
        /// Lets LoadBook run on the first ViewAppearing only, not each time the page comes back
        /// into view.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Starts true so loading shows until the download check or the data load settles.
        /// </summary>
        private bool _isLoading = true;
        private BookInfo _downloadBook;
        private string _unitName;
        private bool _isResourceReady;
        private string _doButtonText;
        private bool _isNewCourse;

        #endregion

        #region Properties

        public List<PreviewMission> PreviewMissions
        {
            get => _previewMissions;
            set
            {
                if (Equals(PreviewMissions, value))
                    return;

                _previewMissions = value;

                RaisePropertyChanged(() => PreviewMissions);
            }
        }

        public PreviewUnitItem ShowUnit
        {
            get => _showUnit;
            set
            {
                if (Equals(_showUnit, value))
                    return;

                _showUnit = value;

                RaisePropertyChanged(() => ShowUnit);
            }
        }

        public BookInfo DownloadBook
        {
            get => _downloadBook;
            set
            {
                if (Equals(_downloadBook, value))
                    return;

                _downloadBook = value;

                RaisePropertyChanged(() => DownloadBook);
            }
        }

        public string UnitName
        {
            get => _unitName;
            set
            {
                if (string.Equals(_unitName, value, StringComparison.Ordinal))
                    return;

                _unitName = value;

                RaisePropertyChanged(() => UnitName);
            }
        }

        public bool IsResourceReady
        {
            get => _isResourceReady;
            set
            {
                if (_isResourceReady == value)
                    return;

                _isResourceReady = value;
                RaisePropertyChanged(() => IsResourceReady);
            }
        }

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

        public string DoButtonText
        {
            get => _doButtonText;
            set
            {
                if (string.Equals(_doButtonText, value, StringComparison.Ordinal))
                    return;

                _doButtonText = value;

                RaisePropertyChanged(() => DoButtonText);
            }
        }
        #endregion


        /// <summary>
        /// True when the course id lies inside HomeworkCourse's new-course range; it is passed on
        /// to each mission's task page.
        /// </summary>
        public bool IsNewCourse
        {
            get => _isNewCourse;
            set
            {
                if (_isNewCourse == value)
                    return;

                _isNewCourse = value;
                RaisePropertyChanged(() => IsNewCourse);
            }
        }

        #region Constructor

        /// <summary>
        /// Forces the screen to portrait through the platform service as soon as the view model is
        /// built.
        /// </summary>
        public SuperPreviewListViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Expects at least two entries: parameter[0] is the course id and parameter[1] is the unit
        /// id.
        /// </summary>
        public override void Prepare(int[] parameter)
        {
            _courseId = parameter[0];
            _uid = parameter[1];
        }

        /// <summary>
        /// Collects the distinct course ids that have at least one unit with a preview. A positive
        /// course id not among them becomes 0, so course 5 with no preview units is turned into 0.
        /// A course id that is already 0 or negative is left alone and caught later by LoadBook.
        /// </summary>
        public override Task Initialize()
        {
            var validPreviewCourseId = HomeworkCourse.UnitList.Where(x => x.HasPreview).Select(x => x.CourseId).Distinct()
                .ToList();
            if (_courseId > 0 && !validPreviewCourseId.Contains(_courseId))
            {
                _courseId = 0;
            }

            return base.Initialize();
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();

            if (!_initialized)
            {

                _initialized = true;

                LoadBook();
            }
        }

        /// <summary>
        /// A course id of 0 or less ends the page after an alert posted to the main thread.
        /// </summary>
        private async void LoadBook()
        {
            if (_courseId <= 0)
            {
                Device.BeginInvokeOnMainThread(async () =>
                                                {
                                                    await DisplayAlert("提示", "没有可预习的课程", "确定");
                                                    await Close();
                                                });
                return;
            }

            // Waits on the task's Result for the logged-in user's granted courses; a course not in
            // that list gets an alert and the page closes.
            var courseListTask = DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id);
            if (!courseListTask.Result.Any(x => x.CourseId == _courseId))
            {
                await DisplayAlert("提示", "目前没有课程可以预习", "确定");
                await Close();
                return;
            }

            // Inclusive range check, so ids equal to either bound count as new courses.
            IsNewCourse = _courseId >= HomeworkCourse.TYPE_NEW_FIRST && _courseId <= HomeworkCourse.TYPE_NEW_LAST;
            // Reuses a book already registered for this course's preview resource. Otherwise a new
            // one is created with every Need flag set and registered, so later lookups find it.
            var book = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == _courseId && x.ResourceType == ResourceType.Preview);
            if (book == null)
            {
                book = new BookInfo(_courseId, ResourceType.Preview);
                book.CurrentState = BookState.NeedDownload | BookState.NeedUncompress | BookState.NeedData;
                LibraryPageViewModelBase.AddLoadedResource(book);
            }

            // When the bound book changes, the handler is removed from the old one so its
            // completion no longer calls LoadData here.
            if (DownloadBook != null && DownloadBook != book)
            {
                DownloadBook.DownloadCompleted -= OnDownloadCompleted;
            }

            DownloadBook = book;

            // Set before CheckDownloadCurrent starts, so an IsLoading=false that it sets
            // synchronously (a download item already exists) stands.
            IsLoading = true;
            CheckDownloadCurrent();
        }

        /// <summary>
        /// Looks up the unit by _uid off the UI thread and wraps its id and alias in a
        /// PreviewUnitItem; if none matches, the name and missions are cleared.
        /// </summary>
        private async void LoadData()
        {
            ShowUnit = await Task.Run<PreviewUnitItem>(() =>
            {
                var unit = HomeworkCourse.UnitList.FirstOrDefault(x => x.Id == _uid);
                if (unit == null)
                    return null;

                return new PreviewUnitItem
                {
                    UnitId = unit.Id,
                    UnitName = unit.Alias
                };
            });

            if (ShowUnit == null)
            {
                UnitName = string.Empty;
                PreviewMissions = null;

                return;
            }

            // When the item holds no mission list yet, the missions are read from the database
            // while loading is shown.
            if (ShowUnit.MissionList == null)
            {
                IsLoading = true;
                ShowUnit.MissionList = await UpdateUnitTask(ShowUnit.UnitId);
                IsLoading = false;
            }

            UnitName = ShowUnit.UnitName;

            PreviewMissions = ShowUnit.MissionList;
        }

        /// <summary>
        /// Reads the unit's preview missions through the teacher database helper on a pool thread
        /// and copies them into a new list.
        /// </summary>
        private Task<List<PreviewMission>> UpdateUnitTask(int unitId)
        {
            return Task.Run(() =>
            {
                var missions = (DbHelper.DB as TeacherDbHelper).GetPreviewMission(unitId).Result;

                return new List<PreviewMission>(missions);
            });
        }

        /// <summary>
        /// Decides whether the preview resource can open, needs a download or update, or is already
        /// being fetched, and asks the user where needed. It then starts the download, loads the
        /// data, or just clears IsLoading.
        /// </summary>
        private async void CheckDownloadCurrent()
        {
            IsResourceReady = false;

            // A book that already has a download item is resumed if paused or interrupted; other
            // statuses are left alone. The handler is removed before being added, so it is never
            // registered twice, and it waits for completion.
            if (DownloadBook.DownloadInfo.DownloadItem != null)
            {

                switch (DownloadBook.DownloadInfo.DownloadItem.Status)
                {
                    case DownloadStatus.Paused:
                    case DownloadStatus.Interrupted:
                        FileDownloader.Current.Resume(DownloadBook.DownloadInfo.DownloadItem);

                        break;

                    case DownloadStatus.NotStarted:
                        break;

                    case DownloadStatus.Started:
                        break;

                    case DownloadStatus.Completed:
                        break;
                }

                DownloadBook.DownloadCompleted -= OnDownloadCompleted;
                DownloadBook.DownloadCompleted += OnDownloadCompleted;

                IsLoading = false;

                return;
            }

            // A stored state for this resource, when present, replaces the in-memory one.
            var resource = DbHelper.DB.GetDownloadResource(_courseId, ResourceType.Preview).Result;
            if (resource != null)
            {
                DownloadBook.CurrentState = resource.CurrentState;
            }

            // For a resource that can open, the server's file and title versions are compared with
            // the local record. Either one being higher marks the book NeedUpdate, for example
            // local FileVersion 3 against server 4.
            if (DownloadBook.CurrentState == BookState.CanOpen)
            {
                var request = new Dictionary<string, string>
                {
                    { "cid", _courseId.ToString() }
                };

                var checkResponse = await RestService.SendRequest(request, "preview", "preview_res_ver");
                if (checkResponse.Code == RequestResultCode.Success)
                {
                    var localData = (await DbHelper.DB.GetTableDataList<PreviewResource>()).FirstOrDefault(x => x.CourseId == _courseId);
                    var hold = JsonConvert.DeserializeObject<PreviewResource>(checkResponse.Data.ToString());

                    if (hold.FileVersion > localData.FileVersion || hold.TitleVersion > localData.TitleVersion)
                    {
                        DownloadBook.CurrentState = BookState.NeedUpdate;
                    }
                }
            }

            // Declining an update keeps the old resource openable, while declining the first
            // download closes the page.
            var download = false;
            if (DownloadBook.CurrentState == BookState.NeedUpdate)
            {
                var update = await DisplayAlert("提示", "当前册别预习有更新，现在开始更新吗？", "更新", "暂时不");
                if (update)
                {
                    DownloadBook.CurrentState = BookState.NeedDownload | BookState.NeedUncompress | BookState.NeedData;
                    download = true;
                }
                else
                {
                    DownloadBook.CurrentState = BookState.CanOpen;
                }
            }
            else if (DownloadBook.CurrentState != BookState.CanOpen)
            {
                var userChoice = await DisplayAlert("提示", "当前册别预习内容还未下载，现在开始下载吗？", "下载", "取消");
                if (!userChoice)
                {
                    await Close();

                    return;
                }

                download = true;
            }

            if (download)
            {
                // Without internet access only an alert is shown, and control falls through to the
                // state check below.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await DisplayAlert("提示", "没有网络连接", "确定");
                }
                else
                {
                    // With the Wi-Fi-only setting on and no Wi-Fi profile, the user is asked once
                    // before mobile data is used, and a refusal cancels the download. With the
                    // setting off, mobile data is allowed straight away.
                    if (Settings.WifiSwitch)
                    {
                        if (!Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) && !allowMobile)
                        {
                            var allowMobileNet = await DisplayAlert("提示", "当前处于非WIFI网络，下载会耗费流量，继续吗？", "继续", "取消");
                            if (!allowMobileNet)
                            {
                                download = false;
                            }
                            else
                            {
                                allowMobile = true;
                            }
                        }
                    }
                    else
                    {
                        allowMobile = true;
                    }

                    if (download)
                    {
                        // DownloadResource takes over here, and IsLoading stays true until the
                        // completion handler loads the data.
                        DownloadResource();

                        return;
                    }
                }
            }

            // Reached when no download started, for example when offline or after refusing mobile
            // data. The data is loaded if the book can open; otherwise loading is simply hidden.
            if (DownloadBook.CurrentState == BookState.CanOpen)
            {
                LoadData();
            }
            else
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Runs on a pool thread. It asks the server for the preview resource, builds a download
        /// item from the returned url plus the first entry's file name, attaches it to the book and
        /// starts it.
        /// </summary>
        private void DownloadResource()
        {
            Task.Run(async () =>
            {
                var request = new Dictionary<string, string>
                {
                    { "cid", _courseId.ToString() }
                };

                var response = await RestService.SendRequest(request, "preview", "preview_res");
                var result = response;
                if (result.Code != RequestResultCode.Success)
                {
                    // A failed request shows the server's data text on the main thread and leaves
                    // IsLoading as it is.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("提示", result.Data.ToString(), "确定");
                    });

                    return;
                }

                // Template for DeserializeAnonymousType, so the reply data is read as a url string
                // plus a list of PreviewResource.
                var defaultValue = new
                {
                    url = string.Empty,
                    data = new List<PreviewResource>()
                };

                var anonymousType = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), defaultValue);

                var fileHelper = DependencyService.Get<IFileHelper>();
                // Only the first resource entry is used; its file name both completes the download
                // url and names the local file.
                var filePath = fileHelper.GetPreviewResourcePath(anonymousType.data[0].ResFile);
                var downloadItem = FileDownloader.Current.CreateItem(DownloadBook.DownloadInfo.DownloadId,
                                                                          anonymousType.url + anonymousType.data[0].ResFile,
                                                                          filePath);

                downloadItem.AllowMobileNet = allowMobile;
                DownloadBook.SetDownloadItem(downloadItem);

                DownloadBook.DownloadCompleted -= OnDownloadCompleted;
                DownloadBook.DownloadCompleted += OnDownloadCompleted;

                DownloadBook.StartDownload();
            });
        }

        /// <summary>
        /// Completion for another course id is ignored. For this course the handler detaches itself
        /// before loading, so it fires once for each subscription.
        /// </summary>
        private void OnDownloadCompleted(int id, ResourceType type)
        {
            if (DownloadBook != null && DownloadBook.CourseId == id)
            {
                DownloadBook.DownloadCompleted -= OnDownloadCompleted;
                LoadData();
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read of the property builds a new command that closes the page and then completes
        /// the awaited task with true.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (s, t) =>
        {
            await Close();

            t.SetResult(true);
        });

        /// <summary>
        /// Passes the tapped mission together with IsNewCourse as an object array to the task page;
        /// other item types are ignored.
        /// </summary>
        public ICommand ItemTappedCommand => new FreshAwaitCommand(async (s, t) =>
        {
           if (s is PreviewMission mission)
            {
                await NavigationService.Navigate<SuperPreviewTaskViewModel, object[]>(new object[] { mission, IsNewCourse});
            }

            t.SetResult(true);
        });

        #endregion

    }
}
