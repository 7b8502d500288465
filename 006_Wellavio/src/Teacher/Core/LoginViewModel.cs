/*
 * Backs the login screen. It binds the account, the password, the remember-password and auto-login
 * switches and the course choice, restores them from Settings, and loads the account's avatar and
 * name. Login needs the user agreement to have been accepted. It then initializes native libraries
 * and messaging, calls LoginInfo.DoLoginAsync, stores the parsed LoginInfo and logs into messaging
 * with this view model as the callback. OnSuccess opens the main page, while OnFailed and
 * OnException clear IsLoading and show an error; IsLoading also blocks a second login or
 * navigation while one is running.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class LoginViewModel : NavigateViewModelBase, IRequestCallback
                                  
    {
		/// <summary>
		/// Avatar shown until the server returns a head URL, and restored whenever the returned URL
		/// is empty.
		/// </summary>
		private string usernameHeader = "default_avatar.png";
		private string username = "NAME";
		private string usernameText = string.Empty;
		private string passwordText = string.Empty;

        /// <summary>
        /// Set before the popup opens, so repeated ViewAppeared calls on this instance never show
        /// the agreement twice, even when it was declined.
        /// </summary>
        private bool _shownAgreement = false;
        private bool _rememberPasswordSwitch;
        private bool _autoLoginSwitch;

        /// <summary>
        /// Linked to AutoLoginSwitch: turning remember off forces auto-login off, and turning
        /// auto-login on forces remember on. The equality check ends the mutual updates. For
        /// example, AutoLoginSwitch = true sets this to true, and this handler acts only on false,
        /// so nothing further changes.
        /// </summary>
        public bool RemeberPasswordSwitch
        {
            get => _rememberPasswordSwitch;
            set
            {
                if (_rememberPasswordSwitch == value)
                {
                    return;
                }

                _rememberPasswordSwitch = value;
                // The handler runs before the change notification, so the dependent switch is
                // already updated when this one is reported.
                OnRemeberPasswordSwitchChanged();
                RaisePropertyChanged(() => RemeberPasswordSwitch);
            }
        }
        public bool AutoLoginSwitch
        {
            get => _autoLoginSwitch;
            set
            {
                if (_autoLoginSwitch == value)
                {
                    return;
                }

                _autoLoginSwitch = value;
                OnAutoLoginSwitchChanged();
                RaisePropertyChanged(() => AutoLoginSwitch);
            }
        }

        public string Userheader
        {
            get => usernameHeader;
            set
            {
                if (string.Equals(usernameHeader, value, StringComparison.Ordinal))
                {
                    return;
                }

                usernameHeader = value;
                RaisePropertyChanged(() => Userheader);
            }
        }

        public string UserName
        {
            get => username;
            set
            {
                if (string.Equals(username, value, StringComparison.Ordinal))
                {
                    return;
                }

                username = value;
                RaisePropertyChanged(() => UserName);
            }
        }

        public string UsernameText
        {
            get => usernameText;
            set
            {
                if (string.Equals(usernameText, value, StringComparison.Ordinal))
                {
                    return;
                }

                usernameText = value;
                RaisePropertyChanged(() => UsernameText);
            }
        }
        public string PasswordText
        {
            get => passwordText;
            set
            {
                if (string.Equals(passwordText, value, StringComparison.Ordinal))
                {
                    return;
                }

                passwordText = value;
                RaisePropertyChanged(() => PasswordText);
            }
        }
        private bool _isLoading = false;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                {
                    return;
                }

                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        private string _appVersion = null;

        public string AppVersion
        {
            get => _appVersion;
            set
            {
                if (string.Equals(_appVersion, value, StringComparison.Ordinal))
                {
                    return;
                }

                _appVersion = value;
                RaisePropertyChanged(() => AppVersion);
            }
        }

        private List<CourseType> _courseList = new List<CourseType>{ CourseType.新进阶,
                                                                     CourseType.Super进阶,
                                                                     CourseType.体验课和老进阶 };
        public List<CourseType> CourseList
        {
            get => _courseList;
            set
            {
                if (Equals(CourseList, value))
                {
                    return;
                }

                _courseList = value;
                RaisePropertyChanged(() => CourseList);
            }
        }

        /// <summary>
        /// Starts from the saved course number cast to CourseType; OnSelectCourseChanged writes
        /// every later change back.
        /// </summary>
        private CourseType _selectedCourse = (CourseType)Settings.LoginCourse;
        public CourseType SelectCourse
        {
            get => _selectedCourse;
            set
            {
                if (_selectedCourse == value)
                {
                    return;
                }

                _selectedCourse = value;
                OnSelectCourseChanged();
                RaisePropertyChanged(() => SelectCourse);
            }
        }



        public LoginViewModel(IMvxNavigationService service) : base(service)
        {
            // Clears the app-start auto-login flag and initializes RestService before
            // UpdateHeadImage or login can send requests. The version label is built by prefixing
            // "v".
            WellavioAppStart.ReadyForAutoLogin = false;
            RestService.Init();
            AppVersion = "v" + Xamarin.Essentials.VersionTracking.CurrentVersion;
        }

        public override Task Initialize()
        {
			// Order matters: the auto-login setter may turn remember on, and the password is
			// restored only after that. For example, with RememberPassword saved as false and
			// AutoLogin as true, remember stays false, then auto-login true sets remember to true,
			// so the saved password is filled in.
			RemeberPasswordSwitch = Settings.RememberPassword;
			AutoLoginSwitch = Settings.AutoLogin;
			UsernameText = Settings.LastUsername;
			if (RemeberPasswordSwitch)
			{
				PasswordText = Settings.LastPassword;
			}
            // Not awaited, so Initialize finishes before the avatar request returns; the avatar
            // and name update later through their property setters.
            UpdateHeadImage();
            return base.Initialize();
        }

        public async override void ViewAppeared()
        {
            base.ViewAppeared();

            // Check user agreement.
            if (!Settings.ShownUserAgreement && !_shownAgreement)
            {
                _shownAgreement = true; // For run once.
                // Shows the user agreement and privacy policy pages; a true Result is taken as
                // acceptance.
                var result = await NavigationService.Navigate<PopupWebViewModel, PopupWebPageData, PopupWebPageData>(
                    new PopupWebPageData(PopupWebPageType.Agreement,
                                         true,
                                         new string[] { CommonConstant.URL_USER_AGREEMENT, CommonConstant.URL_PRIVACY_POLICY }));
                if (result.Result)
                {
					// Persisted only on acceptance; a declined agreement is asked again at login
					// and on the next instance.
					Settings.ShownUserAgreement = true;
				}
            }
        }

        /// <summary>
        /// Looks up the avatar and display name for the typed account. Empty accounts, accounts
        /// failing CheckMobilephone and any non-success reply are skipped, leaving the current
        /// avatar and name unchanged.
        /// </summary>
        private async void UpdateHeadImage()
        {
            var account = UsernameText.Trim();
            if (string.IsNullOrEmpty(account))
            {
                return;
            }
            if (!CommonConstant.CheckMobilephone(account))
            {
                return;
            }
            // Requests the head info for the trimmed account, with role fixed to "4".
            var result = await RestService.SendRequest(new Dictionary<string, string>()
            {
                {"role", "4" },
                {"account", account },
            }, "account", "get_head");
            if (result.Code != RequestResultCode.Success)
            {
                return;
            }
            // Only gives DeserializeAnonymousType the expected shape; the result is a new object
            // built from the reply.
            var head = new
            {
                name = string.Empty,
                head_url = string.Empty,
            };
            head = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), head);
            // A null or empty head_url is treated as having no avatar.
            if (head.head_url == null || string.IsNullOrEmpty(head.head_url))
            {
                Userheader = "default_avatar.png";
            }
            else
            {
                // The URL and the name arrive base64 encoded and are decoded before display.
                Userheader = CommonConstant.DecodeBase64(head.head_url.ToString());
            }
            UserName = CommonConstant.DecodeBase64(head.name?.ToString());
        }

        private void OnSelectCourseChanged()
        {
            Settings.LoginCourse = (int)SelectCourse;
        }

        private void OnAutoLoginSwitchChanged()
        {
            if (AutoLoginSwitch == true)
            {
                RemeberPasswordSwitch = true;
            }
        }

        private void OnRemeberPasswordSwitchChanged()
        {
            if (RemeberPasswordSwitch == false)
            {
                AutoLoginSwitch = false;
            }
        }

        /// <summary>
        /// Called by the messaging login started in LoginCommnand. Loads the main page through the
        /// app's AppStart, marshalled onto the main thread. IsLoading is left set here.
        /// </summary>
        public async void OnSuccess(object obj)
        {
            Device.BeginInvokeOnMainThread(()=> {
                (Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadMainPage();
            });
        }

        /// <summary>
        /// The messaging login failed after the account login succeeded. Clearing IsLoading lets
        /// the user try again, and the code is turned into readable text for the toast.
        /// </summary>
        public void OnFailed(int code)
        {
            IsLoading = false;
            ToastManager.ShowError("登录失败(im:" + ErrorMessageHelper.GetIMErrorMessage(code) + ")");
        }

        public void OnException(string ex)
        {
            IsLoading = false;
            ToastManager.ShowError("登录失败(im:异常)");
        }

        /// <summary>
        /// Each read returns a new command, which refreshes the avatar and name for the current
        /// account text.
        /// </summary>
        public ICommand UserNameChangedCommnand
        {
            get
            {
                return new Command(() => {
                    UpdateHeadImage();
                });
            }
        }

        public ICommand LoginCommnand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    // Ignores taps while a login is in progress.
                    if (IsLoading)
                    {
                        return;
                    }

                    // The account is trimmed but the password is used as typed. An empty value in
                    // either stops the login without a message.
                    string un = UsernameText.Trim();
                    string pw = PasswordText;
                    if (string.IsNullOrEmpty(un))
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(pw))
                    {
                        return;
                    }

                    // Check user agreement.
                    if (!Settings.ShownUserAgreement)
                    {
                        var result = await NavigationService.Navigate<PopupWebViewModel, PopupWebPageData, PopupWebPageData>(
                            new PopupWebPageData(PopupWebPageType.Agreement,
                                                 true,
                                                 new string[] { CommonConstant.URL_USER_AGREEMENT,
                                                                CommonConstant.URL_PRIVACY_POLICY }));
                        if (!result.Result)
                        {
                            return;
                        }

                        Settings.ShownUserAgreement = true;
                    }
                    // Stays true on success; only OnFailed, OnException or a failed account login
                    // clear it.
                    IsLoading = true;
                    // Native libraries and messaging are initialized before the account login, so
                    // both are set up before the messaging Login call below.
                    DependencyService.Get<INativeFunction>().InitThirdPartyLibs();
                    DependencyService.Get<IMessagingManager>().Init();
                    var request = await LoginInfo.DoLoginAsync(un, pw);
                    if (request.Code == RequestResultCode.Success)
                    {
                        // The reply data becomes the current LoginInfo, with Account set from the
                        // trimmed account text.
                        LoginInfo.Current = JsonConvert.DeserializeObject<LoginInfo>(request.Data.ToString());
                        LoginInfo.Current.Account = un;

                        GlobalData.Init();
                        // Starts the messaging login; its outcome arrives through OnSuccess,
                        // OnFailed or OnException.
                        DependencyService.Get<IMessagingManager>().Login(this);
						// Switch states are saved only after a successful account login.
						// Credentials are stored if either switch is on; with both off, earlier
						// saved values are left as they are.
						Settings.AutoLogin = AutoLoginSwitch;
						Settings.RememberPassword = RemeberPasswordSwitch;
						if (AutoLoginSwitch || RemeberPasswordSwitch)
						{
							Settings.LastUsername = un;
							Settings.LastPassword = PasswordText;
						}
                    }
                    else
                    {
                        IsLoading = false;
                        // The reply data is shown as the failure reason.
                        ToastManager.ShowError("登录失败：" + request.Data.ToString());
                    }
                });
            }
        }

        public ICommand GetBackPasswordCommnand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    if (!IsLoading)
                    {
                        // Passes the trimmed account. On a true result the credentials are reread
                        // from Settings and the avatar is refreshed.
                        if (await NavigationService.Navigate<GetbackPasswordViewModel, string, bool>(UsernameText.Trim()))
                        {
                            UsernameText = Settings.LastUsername;
                            PasswordText = Settings.LastPassword;
                            UpdateHeadImage();
                        }
                    }
                });
            }
        }

        public ICommand RegisterCommnand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    if (!IsLoading)
                    {
                        // Same as the password-recovery flow: a true result reloads the saved
                        // credentials and avatar.
                        if (await NavigationService.Navigate<RegisterAccountViewModel, bool>())
                        {
                            UsernameText = Settings.LastUsername;
                            PasswordText = Settings.LastPassword;
                            UpdateHeadImage();
                        }
                    }
                });
            }
        }
    }
}
