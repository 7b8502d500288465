/*
 * Drives a popup for the signed-in teacher's profile, switching one frame between the profile,
 * achievements, nickname and password pages by setting FramePageVisible and PageNameString
 * together. Commands send requests through RestService and report failures with alerts. Nickname
 * and avatar changes go first to the IMessagingManager dependency service, whose callbacks then
 * send the matching server request. IsLoading is the shared busy flag: the medal load, nickname
 * change and avatar upload set it, their completions or callbacks clear it, and the medal and
 * close commands do nothing while it is true. Prepare must run first with a non-null TeacherInfo,
 * since it reads Username and several commands read Teacher.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Navigation;
using Xamarin.Forms;
using Wellavio.Shared.Interface;
using System.Threading.Tasks;
using Wellavio.Shared;
using System.Windows.Input;
using Wellavio.Teacher.Core.Interfaces;
using Plugin.Media;
using Wellavio.Shared.Model;
using MvvmCross.ViewModels;
using Wellavio.Shared.Service;
using MvvmCross;
using Wellavio.Shared.Core;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System.Linq;

namespace Wellavio.Teacher.Core
{
    public class UserInformationsViewModel : PopupNavigateViewModelBase<TeacherInfo>, IRequestCallback
    {
        bool _isLoading = true;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                // Also signals LeftImageCommand, whose getter builds a new command object on each
                // read, so bindings fetch it again whenever the busy state changes.
                RaisePropertyChanged(()=>LeftImageCommand);
                RaisePropertyChanged(() => IsLoading);
            }
        }

        TeacherInfo _userItem;
        public TeacherInfo Teacher
        {
            get
            {
                return _userItem;
            }
            set
            {
                if (Equals(_userItem, value)) return;
                _userItem = value;
                // Raising ChangeNameCommand makes bindings fetch a fresh command once a teacher is
                // assigned, because that command reads Teacher.Name when it runs.
                RaisePropertyChanged(() => ChangeNameCommand);
                RaisePropertyChanged(() => Teacher);
            }
        }

        string _qrCodeValue = "null";
        public string QRCodeValue
        {
            get => _qrCodeValue;
            set
            {
                if (string.Equals(_qrCodeValue, value, StringComparison.Ordinal)) return;
                _qrCodeValue = value;
                RaisePropertyChanged(() => QRCodeValue);
            }
        }

        List<MedalItem> _medalItems;
        public List<MedalItem> MedalItems
        {
            get
            {
                return _medalItems;
            }
            set
            {
                // Compares against the current list through the getter, so assigning the same list
                // instance raises nothing.
                if (Equals(MedalItems, value)) return;
                _medalItems = value;
                RaisePropertyChanged(()=>LeftImageCommand);
                RaisePropertyChanged(() => MedalItems);
            }
        }

        /// <summary>
        /// Selects which page the popup shows; every command that changes it also sets
        /// PageNameString to the matching title, so the two must stay paired.
        /// </summary>
        FramePageIndex _framePageVisible = FramePageIndex.UserInformation ;
        public FramePageIndex FramePageVisible
        {
            get => _framePageVisible;
            set
            {
                if (_framePageVisible == value) return;
                _framePageVisible = value;
                RaisePropertyChanged(() => FramePageVisible);
            }
        }

        string _pageNameString = "个人信息";
        public string PageNameString
        {
            get => _pageNameString;
            set
            {
                if (string.Equals(_pageNameString, value, StringComparison.Ordinal)) return;
                _pageNameString = value;
                RaisePropertyChanged(() => PageNameString);
            }
        }

        string _otherName;
        public string OtherName
        {
            get => _otherName;
            set
            {
                if (string.Equals(_otherName, value, StringComparison.Ordinal)) return;
                _otherName = value;
                RaisePropertyChanged(() => OtherName);
            }
        }

        string _oldPassword = string.Empty;
        public string OldPassword
        {
            get => _oldPassword;
            set
            {
                if (string.Equals(_oldPassword, value, StringComparison.Ordinal)) return;
                _oldPassword = value;
                RaisePropertyChanged(() => OldPassword);
            }
        }

        string _newPassword = string.Empty;
        public string NewPassword
        {
            get => _newPassword;
            set
            {
                if (string.Equals(_newPassword, value, StringComparison.Ordinal)) return;
                _newPassword = value;
                RaisePropertyChanged(() => NewPassword);
            }
        }

        string _confirmPassword = string.Empty;
        public string ConfirmNewPassword
        {
            get => _confirmPassword;
            set
            {
                if (string.Equals(_confirmPassword, value, StringComparison.Ordinal)) return;
                _confirmPassword = value;
                RaisePropertyChanged(() => ConfirmNewPassword);
            }
        }

        public UserInformationsViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// Teacher must be non-null here because Username is read straight away, and the QR code
        /// then encodes that username.
        /// </summary>
        public override void Prepare(TeacherInfo parameter)
        {
            Teacher = parameter;
            QRCodeValue = Teacher.Username;
        }

        /// <summary>
        /// Builds the full medal grid locally, then marks earned entries from the server's
        /// achievement list. The work runs on a pool thread through Task.Run, and MedalItems and
        /// IsLoading are updated only after it returns. Because the method is async void, callers
        /// cannot await it or observe its exceptions.
        /// </summary>
        async void UpdateMedalItems()
        {
            IsLoading = true;
            var result = await Task.Run(() => 
            {
                List<MedalItem> medals = new List<MedalItem>();
                // Nine groups times three levels give 27 items, and the three items of a group
                // share one Id.
                for(var i = 1; i < 10; i++)
                {
                    // Maps groups 1 to 7 onto ids 8 to 14 and groups 8 and 9 onto 16 and 17,
                    // skipping 15; for example i = 3 gives 3 + 7 = 10, and i = 8 gives 8 + 8 = 16.
                    var medalId = i + (i < 8 ? 7 : 8);
                    medals.Add(new MedalItem()
                    {
                        MedalImage = string.Format("Medal_{0}_1", i),
                        Id = medalId,
                        Level = 1
                    }) ;
                    medals.Add(new MedalItem()
                    {
                        MedalImage = string.Format("Medal_{0}_2", i),
                        Id = medalId,
                        Level = 2
                    }) ;
                    medals.Add(new MedalItem()
                    {
                        MedalImage = string.Format("Medal_{0}_3", i),
                        Id = medalId,
                        Level = 3
                    });
                }
                // Sends a null body and waits on the task with Result, which is possible here
                // because this lambda already runs off the calling thread.
                var requestResult = RestService.SendRequest(null, "common", "achieve", false).Result;
                if (requestResult.Code == RequestResultCode.Success)
                {
                    var medalResult = JsonConvert.DeserializeObject<List<BadgeInfo>>(requestResult.Data.ToString());
                    // A null deserialized list leaves every medal unearned.
                    if (medalResult == null) return medals;
                    // A medal_id that is not an integer, or an id with no items in the grid,
                    // throws; the empty catch below then ends the loop and keeps whatever was
                    // already marked.
                    try
                    {
                        foreach(var info in medalResult)
                        {
                            // The grid has no items with id 15, so such entries are skipped before
                            // the lookup.
                            if (int.Parse(info.medal_id) != 15) 
                            {
                                var medelId = int.Parse(info.medal_id);
                                var items = medals.Where(x => x.Id == medelId).ToList();
                                // A level implies all lower levels: level 2 marks levels 1 and 2,
                                // level 3 marks all three items of that id, and any other level
                                // string marks nothing.
                                if (info.medal_level == "1")
                                {
                                    items.Find(x => x.Level == 1).IsGetted = true;
                                }
                                else if (info.medal_level == "2")
                                {
                                    items.Find(x => x.Level == 1).IsGetted = true;
                                    items.Find(x => x.Level == 2).IsGetted = true;
                                }
                                else if (info.medal_level == "3")
                                {
                                    items.ForEach(x => { x.IsGetted = true; });
                                }
                            }
                                
                        }
                    }
                    catch
                    {

                    }
                }
                return medals;
            });
            // Runs after the await, so the finished list is published and the busy flag cleared
            // only once the whole grid is built and marked.
            MedalItems = result;
            IsLoading = false;
        }

        /// <summary>
        /// Ignored while IsLoading is true. Only a null MedalItems triggers a load, so later visits
        /// show the list as it currently is.
        /// </summary>
        public ICommand LeftImageCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            if (!IsLoading)
            {
                FramePageVisible = FramePageIndex.Medal;
                PageNameString = "我的成就";
                if (MedalItems == null)
                {
                    UpdateMedalItems();
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Copies the current name into OtherName so the edit page opens filled in; it dereferences
        /// Teacher, so Prepare must have run.
        /// </summary>
        public ICommand ChangeNameCommand => new Command(() =>
        {
            FramePageVisible = FramePageIndex.ChangeName;
            PageNameString = "修改昵称";
            OtherName = Teacher.Name;
        });
        
        public Command ChangeUserInfoCommand => new Command(() =>
        {
            FramePageVisible = FramePageIndex.UserInformation;
            PageNameString = "个人信息";
        });

        public Command ModifyPasswordCommand => new Command(() =>
        {
            FramePageVisible = FramePageIndex.ChangePassword;
            PageNameString = "修改密码";
        });

        /// <summary>
        /// Checks run in order: NewPassword must be non-empty and pass CheckPasswordFormat, then it
        /// must equal ConfirmNewPassword, and only then is the request sent with OldPassword as
        /// entered. Each branch calls tcs.SetResult exactly once.
        /// </summary>
        public ICommand ChangePasswordCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (string.IsNullOrEmpty(NewPassword) || !CommonConstant.CheckPasswordFormat(NewPassword))
            {
                await DisplayAlert("", "新密码格式错误(6-20位数字、字母)", "确定");
                tcs.SetResult(true);
                return;
            }
            if (NewPassword == ConfirmNewPassword)
            {
                var dic = new Dictionary<string, string>() { { "old", OldPassword }, { "new", NewPassword } };
                var pwdResult = await RestService.SendRequest(dic, "common", "modify_password", false);
                if (pwdResult.Code == RequestResultCode.Success)
                {
                    ToastManager.ShowNormal("密码修改成功");
                    tcs.SetResult(true);
                    FramePageVisible = FramePageIndex.UserInformation;
                    PageNameString = "个人信息";
                    // The saved password no longer matches the account, so it is cleared and auto
                    // login is turned off.
                    Settings.LastPassword = string.Empty;
                    Settings.AutoLogin = false;
                }
                else
                {
                    // On failure the response Data is shown as the error text.
                    await DisplayAlert("错误", pwdResult.Data.ToString(), "确定");
                    tcs.SetResult(true);
                }
            }
            else
            {
                await DisplayAlert("错误", "两次密码不同，请重新输入", "确定");
                tcs.SetResult(true);
            }
        });

        public ICommand LogoffButtonCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Nothing happens unless the user confirms the dialog.
            if(await DisplayAlert("提示", "确定要退出登录吗？", "确定", "取消"))
            {
                var result = await RestService.SendRequest(null, "common", "logout", false);
                if (result.Code == RequestResultCode.Success)
                {
                    // Only a successful logout also logs out of the messaging service; this path
                    // and the offline path both close the popup before loading the login page.
                    DependencyService.Get<IMessagingManager>().Logout();
                    await Close();
                    await (Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadLoginPage();
                }
                else if(result.Code == RequestResultCode.Offline)
                {
                    // An offline result still returns to the login page, skipping the messaging
                    // logout.
                    await Close();
                    await (Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadLoginPage();
                }
                else
                {
                    // Any other result keeps the popup open and shows the response Data.
                    await DisplayAlert("错误", result.Data.ToString(), "确定");
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Closing is refused while loading; otherwise the medal list is emptied and Teacher set to
        /// null before Close.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) => 
        {
            if (!IsLoading)
            {
                MedalItems?.Clear();
                Teacher = null;
                await Close();
            }
            b.SetResult(true);
        });

        /// <summary>
        /// The name must be non-empty and pass CheckName before anything is sent. The command
        /// completes right after handing off to the messaging service; the outcome arrives later
        /// through UserNameCallback, which clears IsLoading on each of its paths.
        /// </summary>
        public ICommand ConfirmCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (string.IsNullOrEmpty(OtherName) || !CommonConstant.CheckName(OtherName))
            {
                await DisplayAlert("错误", "用户名只能由2-15个汉字、字母、数字组成", "确定");
                tcs.SetResult(true);
                return;
            }

            IsLoading = true;
            DependencyService.Get<IMessagingManager>().UpdateUserName(OtherName, new UserNameCallback(this));
            tcs.SetResult(true);
        });

        /// <summary>
        /// A separate callback object is used because the view model itself implements
        /// IRequestCallback for avatar uploads; this one routes nickname results back through the
        /// held view model reference.
        /// </summary>
        private class UserNameCallback : IRequestCallback
        {
            UserInformationsViewModel _vm;
            public UserNameCallback(UserInformationsViewModel vm)
            {
                _vm = vm;
            }

            public async void OnSuccess(object obj)
            {
                // After the messaging service accepts the name, the same name goes to the teacher
                // info endpoint with ope set to 1, and local state changes only if that request
                // also succeeds.
                var result = await RestService.SendRequest(new Dictionary<string, string>(){ { "ope", "1" }, { "name", _vm.OtherName } }, "teacher", "info", false);
                if (result.Code == RequestResultCode.Success)
                {
                    _vm.Teacher.Name = _vm.OtherName;
                    _vm.FramePageVisible = FramePageIndex.UserInformation;
                    _vm.PageNameString = "个人信息";
                    GlobalData.Current.CurrentUserName = _vm.OtherName;
                }
                else
                {
                    await _vm.DisplayAlert("提示", result.Data.ToString(), "确定");
                }
                // Cleared whether the server call succeeded or not.
                _vm.IsLoading = false;
            }

            public async void OnFailed(int code)
            {
                _vm.IsLoading = false;
                // ErrorMessageHelper turns the numeric code into text for the alert.
                await _vm.DisplayAlert("错误", "设置用户名失败:" + ErrorMessageHelper.GetIMErrorMessage(code), "确定");
            }

            public async void OnException(string ex)
            {
                _vm.IsLoading = false;
                await _vm.DisplayAlert("错误", "设置用户名失败", "确定");
            }
        }

        /// <summary>
        /// Offers camera or album; cancelling or dismissing the sheet matches neither branch and
        /// falls through to the final SetResult. Exceptions are swallowed by the empty catch, and
        /// every exit calls tcs.SetResult once.
        /// </summary>
        public ICommand SetHeaderCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            try
            {
                var action = await DisplayActionSheet(null, "取消", null, new string[] { "拍照", "从相册选择" });
                if (action == "拍照")
                {
                    // Initialize is awaited before camera availability is read; only the camera
                    // branch calls it.
                    await CrossMedia.Current.Initialize();
                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    {
                        ToastManager.ShowError("相机不可用");
                        tcs.SetResult(true);
                        return;
                    }
                    var photo = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
                    {
                        PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small,
                        Directory = "temp",
                        Name = "opt" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg",
                        ModalPresentationStyle = Plugin.Media.Abstractions.MediaPickerModalPresentationStyle.OverCurrentContext
                    });
                    // A null result means no photo was taken, so nothing is uploaded.
                    if (photo == null)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    // Starts the avatar upload; the outcome comes back through this class's
                    // OnSuccess, OnFailed or OnException.
                    UpdateHeader(photo.Path);
                }
                else if (action == "从相册选择")
                {
                    if (!CrossMedia.Current.IsPickPhotoSupported)
                    {
                        await DisplayAlert("提示", "无法从相册选择图片", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    var photo = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions()
                    {
                        PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small,
                        ModalPresentationStyle = Plugin.Media.Abstractions.MediaPickerModalPresentationStyle.OverCurrentContext
                    });
                    if (photo == null)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    UpdateHeader(photo.Path);
                }
            }
            catch (Exception)
            {
            }
            
            tcs.SetResult(true);
        });

        /// <summary>
        /// Asks the server for a start parameter, then launches another app with a fixed prefix,
        /// the account and that parameter joined by underscores; the target identifier on iOS
        /// differs from the one used on other platforms.
        /// </summary>
        public ICommand SwitchAppCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var result = await RestService.SendRequest(new Dictionary<string, string>() { { "app", "com.only.kidsenglish.teacher" } }, "common", "start_app_param");
            if(result.Code == RequestResultCode.Success)
            {
                // For example, account 1001 and response data abc give the prefix followed by
                // _1001_abc.
                var appParam = string.Format("com.only.wellavio.teacher_{0}_{1}", LoginInfo.Current.Account, result.Data.ToString());
                // A false result from LaunchApp is reported with an alert asking the user to check
                // that the app is installed.
                if (!await DependencyService.Get<IOpenApp>().LaunchApp(Device.RuntimePlatform == "iOS" ? "com.only.childEnglish.teacher" : "com.only.kidsenglish.teacher", appParam))
                {
                    await DisplayAlert("", "启动“启航老师”失败，请确定已经正确安装该APP", "确定");
                }
            }
            else
            {
                await DisplayAlert("错误", result.Data.ToString(), "确定");
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Uses MvxAsyncCommand rather than FreshAwaitCommand, so there is no completion source to
        /// set. Only a success response logs out of messaging, closes and shows the login page; any
        /// other result leaves the popup as it was.
        /// </summary>
        public ICommand DeleteAccountCommand => new MvxAsyncCommand(async () => 
        {
            if(!await DisplayAlert("警告", "账号删除后，相关信息也将被清除且无法恢复，确认继续删除账号吗？", "删除", "再想想"))
            {
                return;
            }
            var result = await RestService.SendRequest(null, "common", "delete_account");
            if(result.Code == RequestResultCode.Success)
            {
                DependencyService.Get<IMessagingManager>().Logout();
                await Close();
                await (Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).LoadLoginPage();
            }
        });

        /// <summary>
        /// Passes this instance as the callback, so one of the three IRequestCallback methods below
        /// must clear the busy flag set here.
        /// </summary>
        public void UpdateHeader(string path)
        {
            IsLoading = true;
            DependencyService.Get<IMessagingManager>().UpdateAvatar(path, this);
        }

        /// <summary>
        /// obj carries what the messaging service returned for the uploaded image; its string form
        /// is sent to set_head and, on success, stored on Teacher and in GlobalData. A null obj
        /// skips the request and only clears the busy flag.
        /// </summary>
        public async void OnSuccess(object obj)
        {
            if(obj != null)
            {
                var result = await RestService.SendRequest(new Dictionary<string, string>() { { "head", obj.ToString() } }, "common", "set_head");
                if(result.Code == RequestResultCode.Success)
                {
                    Teacher.HeadImage = obj.ToString();
                    GlobalData.Current.CurrentHeadImage = obj.ToString();
                }
                else
                {
                    await DisplayAlert("提示", result.Data.ToString(), "确定");
                }
            }
            IsLoading = false;
        }

        public async void OnFailed(int code)
        {
            IsLoading = false;
            // The raw numeric code is appended to the message, unlike the nickname flow, which
            // maps it to text.
            await DisplayAlert("错误", "设置头像失败" + code.ToString(), "确定");
        }

        public async void OnException(string ex)
        {
            IsLoading = false;
            // The exception text is not shown; the user sees only a fixed message.
            await DisplayAlert("错误", "设置头像失败", "确定");
        }
    }
}
