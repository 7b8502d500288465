using System;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class AppStart : WellavioAppStart
    {
        public AppStart(IMvxApplication app, IMvxNavigationService mvxNavigationService)
            : base(app, mvxNavigationService)
        {}

        /// <summary>
        /// 导航至首个视图模型
        /// </summary>
        /// <returns>启动异步任务</returns>
        protected override Task NavigateToFirstViewModel(object hint = null)
        {
            // A hint that is not a string, or is an empty string, falls through to LoadPage.
            if (hint != null)
            {
                if (hint is string url && !string.IsNullOrEmpty(url))
                {
                    if (url.StartsWith("mvx://"))
                    {
                        return NavigationService.Navigate(url);
                    }

                    return StartupFromExternal(url);
                }
            }

            return LoadPage();
        }

        private Task LoadPage()
        {
            // AppVersion reads 0 when it was never stored, so a fresh install also takes this
            // branch. It saves the old value in CommonConstant.OLD_APP_VER, stamps 49 so the
            // branch runs only once, and clears the agreement and auto-login flags.
            if (Settings.AppVersion < 49)
            {
                CommonConstant.OLD_APP_VER = Settings.AppVersion;
                Settings.AppVersion = 49;
                Settings.ShownUserAgreement = false;
                Settings.AutoLogin = false;
            }

            // Auto-login runs only when the flag is set and both stored credentials are non-empty.
            // After the upgrade above, AutoLogin is false, so the login page opens.
            return Settings.AutoLogin && !(string.IsNullOrEmpty(Settings.LastUsername) || string.IsNullOrEmpty(Settings.LastPassword))
                ? NavigationService.Navigate<LoadingViewModel, LoadingOperation>(LoadingOperation.LoginAll)
                : LoadLoginPage();
        }

        public Task StartupFromExternal(string param)
        {
            // The body runs on a thread-pool thread. The returned task can finish before the
            // navigations posted with BeginInvokeOnMainThread run.
            return Task.Run(() =>
            {
                var ss = param.Split(new[] { '_' });

                // "a_b_c" splits into app "a", account "b" and pass "c". Any other number of
                // parts, for example from an extra underscore, skips to the login page.
                if (ss.Length == 3)
                {
                    if (LoginInfo.Current != null)
                    {
                        // A different signed-in account is logged out before the new login. The
                        // same account returns with no navigation.
                        if (LoginInfo.Current.Account != ss[1])
                        {
                            RestService.SendRequest(null, "common", "logout", false);
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DependencyService.Get<IMessagingManager>().Logout();
                            });
                        }
                        else
                        {
                            return;
                        }
                    }

                    // LoadPage is posted for the version upgrade, and it navigates on its own,
                    // apart from the navigation below.
                    if (Settings.AppVersion < 49)
                    {
                        Device.BeginInvokeOnMainThread(
                            async () =>
                            {
                                await LoadPage();
                            });
                    }

                    RestService.Init();
                    // GetResult blocks this worker thread until the external_login response
                    // arrives.
                    var result = RestService.SendRequest(new()
                    {
                        { "role", "4" },
                        { "app", ss[0] },
                        { "pass", ss[2] },
                        { "account", ss[1] }
                    }, "account", "external_login", false).GetAwaiter().GetResult();

                    if (result.Code == RequestResultCode.Success)
                    {
                        LoginInfo.Current = JsonConvert.DeserializeObject<LoginInfo>(result.Data.ToString());
                        // Account is set from the parameter, and the next external start compares
                        // it above.
                        LoginInfo.Current.Account = ss[1];
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await NavigationService.Navigate<LoadingViewModel, LoadingOperation>(LoadingOperation.OnlyLoginIm);
                        });
                        return;
                    }
                }

                // Reached when the part count is wrong or the request fails.
                Device.BeginInvokeOnMainThread(
                    async () =>
                    {
                        await LoadLoginPage();
                    });
            });
        }

        public override Task LoadLoginPage()
        {
            // The signed-in user and the selected class are cleared before the login page is
            // shown.
            LoginInfo.Current = null;
            ToClassViewModel.SelectedClass = null;
            return NavigationService.Navigate<LoginViewModel>();
        }

        public override Task LoadMainPage()
        {
            // The stored LoginCourse integer is cast to CourseType. 新进阶 and Super进阶 open
            // SuperMainViewModel, and every other value opens the tabbed main page.
            switch ((CourseType) Settings.LoginCourse)
            {
                case CourseType.新进阶:
                case CourseType.Super进阶:
                    return NavigationService.Navigate<SuperMainViewModel>();
                default:
                    return NavigationService.Navigate<MainTabbedViewModel>();
            }
        }

        public override Task LoadSuperMainPage()
        {
            return NavigationService.Navigate<SuperMainViewModel>();
        }
    }
}
