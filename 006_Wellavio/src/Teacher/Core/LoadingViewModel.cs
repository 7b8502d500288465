/*
 * Runs the loading screen, which uses the LoadingOperation passed to Prepare to choose one of
 * three paths: go straight to the main page, log in to the messaging service only, or first repeat
 * the full login with saved credentials. The view model passes itself as the callback to the
 * messaging login. OnSuccess then opens the main page, while OnFailed and OnException show an
 * error toast and return to the login page.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class LoadingViewModel : NavigateViewModelBase<LoadingOperation>, IRequestCallback
    {
        /// <summary>
        /// Set by Prepare and read in ViewAppeared.
        /// </summary>
        private LoadingOperation _needLogin;
        public LoadingViewModel(IMvxNavigationService service) : base(service)
        {

        }

        public override void Prepare(LoadingOperation parameter)
        {
            _needLogin = parameter;
        }

        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            //几种情况：
            //1.启动：不需要登录，直接进主界面。
            if (_needLogin == LoadingOperation.None)
            {
                OnSuccess(null);
            }
            //2.登录成功但登录通信失败：需要进行IM登录
            else if (_needLogin == LoadingOperation.OnlyLoginIm)
            {
                DependencyService.Get<IMessagingManager>().Init();

                DependencyService.Get<IMessagingManager>().Login(this);
            }
            //3.退出登录后重进
            else if (_needLogin == LoadingOperation.LoginAll)
            {
                // Logs in again with the last saved username and password. On success, the
                // returned data becomes LoginInfo.Current before the global data and the messaging
                // login start. On failure, the login page is loaded.
                var result = await LoginInfo.DoLoginAsync(Settings.LastUsername, Settings.LastPassword, true);
                if (result.Code == RequestResultCode.Success)
                {
                    DependencyService.Get<IMessagingManager>().Init();
                    LoginInfo.Current = JsonConvert.DeserializeObject<LoginInfo>(result.Data.ToString());
                    LoginInfo.Current.Account = Settings.LastUsername;
                    GlobalData.Init();
                    DependencyService.Get<IMessagingManager>().Login(this);
                }
                else
                {
                    await (MvvmCross.Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadLoginPage();
                }

            }
            // Cleared afterwards, so a later appearance takes the None branch and goes straight to
            // OnSuccess.
            _needLogin = LoadingOperation.None;
        }



        #region IRequestCallback 
        public async void OnSuccess(object obj)
        {
            // Clears CommonConstant.LockLandscape before the main page loads.
            CommonConstant.LockLandscape = false;
            await (MvvmCross.Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadMainPage();
        }

        public async void OnFailed(int code)
        {

            ToastManager.ShowError("登录失败(im:" + ErrorMessageHelper.GetIMErrorMessage(code) + ")");
            await (MvvmCross.Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadLoginPage();
        }

        public async void OnException(string ex)
        {
            ToastManager.ShowError("登录失败(im:异常)");
            await (MvvmCross.Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadLoginPage();
        }
        #endregion
    }
}
