/*
 * Offers one shared view model that downloads library books and can look up book entries by course
 * id or by course type. GetDownload checks the book's state and the download rights, offers to
 * restart a download that is not finished, and confirms mobile-data use when the Wi-Fi setting
 * asks for it. Only then does it start the task built by SetDownloadTask. The allowMobileNet flag
 * remembers a confirmation, so later downloads skip the prompt. The static members use the local
 * database and the current login to build LibraryItem lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using Wellavio.Shared;
using MvvmCross.Navigation;
using System.Threading.Tasks;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Model;
using Rg.Plugins.Popup.Services;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Pages;
using Xamarin.CommunityToolkit.Helpers;

namespace Wellavio.Teacher.Core
{
    public class SuperBookDownloadViewModel : LibraryPageViewModelBase
    {
        /// <summary>
        /// Created once in the static constructor, with the navigation service resolved from the
        /// IoC container.
        /// </summary>
        public static SuperBookDownloadViewModel Instance{ get; private set; }

        public System.Windows.Input.ICommand DownloadCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await GetDownload(obj);
                    tcs.SetResult(true);
                });
            }
        }
       
        /// <summary>
        /// Returns true only when a download task was started; an already downloaded book, refused
        /// rights, a declined prompt or no network each return false.
        /// </summary>
        public async Task<bool> GetDownload(object obj)
        {
            LibraryItem library = obj as LibraryItem;
           
            if (library.State != BookState.Downloaded)
            {
               
                if (!await CheckDownloadAuth(library))
                {
                    return false;
                }
                
                if (library.DownloadInfo.IsDownloading)
                {
                    // The first button cancels any item that is in progress, pending or paused and
                    // releases the book, so a fresh download starts. The second leaves the current
                    // download alone and returns false.
                    if (await DisplayAlert("提示", "当前下载未完成，重新开始吗？", "重新开始", "继续"))
                    {
                        foreach (DownloadInfo download in library.DownloadingItems)
                        {
                            if (download.DownloadItem != null)
                            {
                                var status = download.DownloadItem.Status;
                                if (status == DownloadStatus.InProgress || status == DownloadStatus.Pending || status == DownloadStatus.Paused)
                                {
                                    FileDownloader.Current.Cancel(download.DownloadItem);
                                }
                            }
                        }
                        library.Release();
                    }
                    else
                    {
                        return false;
                    }

                }
                // The task is built here but run only by Start below, so it never runs when there
                // is no network or the prompt is declined.
                var downloadTask = SetDownloadTask(library);
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    if (Settings.WifiSwitch)//决定是否显示WithoutWIFIConfirmPage页面的标志位  
                    {
                        // The prompt appears only when the device has internet access but no Wi-Fi
                        // profile, and mobile data has not yet been allowed.
                        if (!Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) && !allowMobileNet)
                        {
                            if (NavigationService != null)
                            {
                                // Either navigation service shows the same confirmation page; the
                                // IoC branch covers an instance with no injected service. Any
                                // answer other than true resets the flag and stops.
                                var isConfirmed = await NavigationService.Navigate<WithoutWIFIConfirmViewModel, bool, bool> (true);
                                if (isConfirmed != true)
                                {
                                    allowMobileNet = false;
                                    return false;
                                }
                            }
                            else
                            {
                                var isConfirmed = await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<WithoutWIFIConfirmViewModel, bool, bool>(true);
                                if (isConfirmed != true)
                                {
                                    allowMobileNet = false;
                                    return false;
                                }
                            }

                          
                            // Once confirmed, mobile data stays allowed, so later downloads skip
                            // this page.
                            allowMobileNet = true;
                        }
                    }
                    else
                    {
                        // With the setting off, mobile data counts as allowed without asking.
                        allowMobileNet = true;
                    }
                    downloadTask.Start();
                    return true;
                }
                else
                {
                    await DisplayAlert("提示", "没有网络连接", "确定");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

       

        public SuperBookDownloadViewModel(IMvxNavigationService service):base(service)
        {
        }

        protected override void OnSelectBookTypeChanged()
        {
            
        }

        static SuperBookDownloadViewModel()
        {
            Instance = new SuperBookDownloadViewModel(Mvx.IoCProvider.Resolve<IMvxNavigationService>());
        }

        /// <summary>
        /// Maps the course to its book type, builds that type's entries from the downloaded
        /// resources and the user's granted courses, and returns the one whose ItemId equals the
        /// course id, or null.
        /// </summary>
        public static async Task<LibraryItem> GetLibraryItem(int courseid)
        {
            int bookType = HomeworkCourse.GetCourse(courseid).TypeId;
            List<DownloadBookResource> downloadedResource = (await DbHelper.DB.GetTableDataList<DownloadBookResource>());
            List<UserCourse> grantedCourse = (await DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id));
            var bookInfo = await GetCourseTypeBookInfo(bookType, downloadedResource, grantedCourse);
            var result = bookInfo.FirstOrDefault(x => x.ItemId == courseid);
            return result;
        }

        /// <summary>
        /// The database is read again for each type, and the calls block on .Result; Dictionary.Add
        /// throws if two entries share a type Id.
        /// </summary>
        protected Dictionary<int, List<LibraryItem>> GetAllLibraries(List<HomeworkCourseType> bookTypeList)
        {
            Dictionary<int, List<LibraryItem>> dic = new Dictionary<int, List<LibraryItem>>();
            foreach (HomeworkCourseType type in bookTypeList)
            {
                List<DownloadBookResource> downloadedResource = (DbHelper.DB.GetTableDataList<DownloadBookResource>()).Result;
                List<UserCourse> grantedCourse = (DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id)).Result;
                var bookInfo = GetCourseTypeBookInfo(type.Id, downloadedResource, grantedCourse).Result;
                dic.Add(type.Id, bookInfo);
            }
            return dic;
        }


        #region 静态获取书籍信息
        /// <summary>
        /// A public entry point to the protected GetCourseTypeBookInfo, with the same arguments
        /// passed through unchanged.
        /// </summary>
        public Task<List<LibraryItem>> GetCourseTypeBookInfoPublic(int type, IList<DownloadBookResource> downloadedResource, IList<UserCourse> grantedCourse)
        {
            return GetCourseTypeBookInfo(type, downloadedResource, grantedCourse);
        }
        #endregion
    }
}
