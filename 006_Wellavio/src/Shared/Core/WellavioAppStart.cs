/*
 * Shared startup base for the apps. The constructor subscribes to connectivity changes and sets
 * the global Json.NET defaults. Subclasses supply the login, main and super-main page loaders.
 * Relogin returns the user to the login page on the main thread. The connectivity handler guards
 * WiFi-only downloads when the phone falls back to cellular, then calls the SynchronizeData hook.
 */
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MvvmCross.Base;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// 教师 教学 共用AppStart ViewModel
    /// </summary>
    public abstract class WellavioAppStart : MvxAppStart
    {
        /// <summary>
        /// App加载完成后进行自动登录标记
        /// </summary>
        public static bool ReadyForAutoLogin = false;

        public WellavioAppStart(MvvmCross.ViewModels.IMvxApplication app, IMvxNavigationService mvxNavigationService) : base(app, mvxNavigationService)
        {
            // Removing the handler before adding it stops this instance from subscribing twice. It
            // does not detach handlers that belong to other instances.
            Connectivity.ConnectivityChanged -= Current_ConnectivityChanged;
            Connectivity.ConnectivityChanged += Current_ConnectivityChanged;

            //全局默认设置
            JsonConvert.DefaultSettings = () =>
            {
                return new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore,
                    NullValueHandling = NullValueHandling.Ignore,
                };
            };
        }

        public abstract Task LoadLoginPage();

        public abstract Task LoadMainPage();

        public abstract Task LoadSuperMainPage();

        /// <summary>
        /// All the work runs on the main thread and does nothing when no one is logged in. The
        /// order is: optional alert, pop to root, messaging logout, stop audio, then load the login
        /// page.
        /// </summary>
        public virtual void Relogin(string tipMessage = "请重新登录", bool forceScreenOri = false)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (LoginInfo.Current == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(tipMessage))
                {
                    await UserDialogs.Instance.AlertAsync(tipMessage, "提示", "确定");
                }

                await NavigationService.ChangePresentation(new MvxPopToRootPresentationHint(false));
                DependencyService.Get<IMessagingManager>().Logout();
                AudioPlayerManager.StopMediaPlaying(false);
                await LoadLoginPage();

                // Landscape is unlocked first, and after a 500 ms delay the screen is forced to
                // portrait.
                if (forceScreenOri)
                {
                    CommonConstant.LockLandscape = false;
                    await Task.Delay(500);
                    //强制设置竖屏
                    DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
                }
            });
        }

        protected virtual void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            if (e.NetworkAccess == NetworkAccess.Internet)
            {
                // The guard applies only when the connection has Cellular but no WiFi profile.
                if (!e.ConnectionProfiles.Contains(ConnectionProfile.WiFi)//WIFI网络
                          && e.ConnectionProfiles.Contains(ConnectionProfile.Cellular))//移动网络
                {
                    // One WiFi-only download in progress is enough to pause every download. The
                    // user's answer then resumes or cancels all of them, not just the WiFi-only
                    // ones.
                    if (FileDownloader.Current.DownloadingItems.Any(x => x.Status == DownloadStatus.Started && !x.AllowMobileNet))//仅允许WIFI下载的下载中任务
                    {
                        FileDownloader.Current.PauseAll();
                        Device.BeginInvokeOnMainThread(async () =>
                         {
                             if (await UserDialogs.Instance.ConfirmAsync("失去WIFI连接，继续下载资源会耗费数据流量，继续吗？", "提示", "继续", "取消"))
                             {
                                 FileDownloader.Current.ResumeAll();
                             }
                             else
                             {
                                 FileDownloader.Current.CancelAll();
                             }
                         });
                    }
                }

                // This runs whenever internet access is present. Because the prompt is queued to
                // the main thread, synchronizing does not wait for the user's answer.
                SynchronizeData();
            }
            else
            {
                // Any access level other than full Internet, for example a local-only connection,
                // shows this warning.
                ToastManager.TopToastWarning("失去网络连接");
            }
        }

        /// <summary>
        /// Empty by default; subclasses override it to sync after connectivity returns.
        /// </summary>
        protected virtual void SynchronizeData()
        {

        }
    }
}
