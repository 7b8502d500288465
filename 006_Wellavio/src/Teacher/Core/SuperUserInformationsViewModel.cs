/*
 * View model for the teacher's own profile page. It shows the name, ID, points and QR value copied
 * from the TeacherInfo given to Prepare, and offers logout, account deletion, renaming and
 * changing the avatar. Renaming and avatar changes are two-step: the messaging manager does its
 * update first and reports through an IRequestCallback, and only on success is the change sent to
 * the REST service and copied into Teacher and GlobalData. The view model itself is the avatar
 * callback, and the nested UserNameCallback handles renames. IsLoading is set before each
 * messaging call and cleared by every callback path, and ClosedCommand refuses to close while it
 * is true.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Navigation;
using System.Threading.Tasks;
using System.Windows.Input;
using Wellavio.Shared.Core;
using Wellavio.Shared;
using System.Net.Http;
using Wellavio.Shared.Interface;
using Xamarin.Forms;
using Wellavio.Shared.Model;
using Plugin.Media.Abstractions;
using Plugin.Media;
using MvvmCross;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public class SuperUserInformationsViewModel : NavigateViewModelBase<TeacherInfo>, IRequestCallback
    {
        TeacherInfo teacher;
        public TeacherInfo Teacher
        {
            get { return teacher; }
            set
            {
                if (Equals(teacher, value))
                    return;

                teacher = value;
                RaisePropertyChanged(() => Teacher);
            }
        }

        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                if (isLoading == value) return;
                isLoading = value;
                // ClosedCommand reads IsLoading when it runs, so it is raised along with IsLoading
                // to make bindings fetch the command again.
                RaisePropertyChanged(() => ClosedCommand);
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public string QRCodeValue
        {
            get { return qrCodeValue; }
            set
            {
                if (string.Equals(qrCodeValue, value, StringComparison.Ordinal))
                    return;
                qrCodeValue = value;
                RaisePropertyChanged(() => QRCodeValue);
            }
        }

        string pageNameString;
        public string PageNameString
        {
            get { return pageNameString; }
            set
            {
                if (string.Equals(pageNameString, value, StringComparison.Ordinal))
                    return;
                pageNameString = value;
                RaisePropertyChanged(() => PageNameString);
            }
        }

        string otherName;
        public string OtherName
        {
            get { return otherName; }
            set
            {
                if (string.Equals(otherName, value, StringComparison.Ordinal))
                    return;
                otherName = value;
                RaisePropertyChanged(() => OtherName);
            }
        }

        string teacherID;
        public string TeacherID
        {
            get { return teacherID; }
            set
            {
                if (string.Equals(teacherID, value, StringComparison.Ordinal))
                    return;
                teacherID = value;
                RaisePropertyChanged(() => TeacherID);
            }
        }

        string name;
        string point;

        public string Name
        {
            get { return name; }
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;
                name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public string Point
        {
            get { return point; }
            set
            {
                if (string.Equals(point, value, StringComparison.Ordinal))
                    return;
                point = value;
                RaisePropertyChanged(() => Point);
            }
        }


        /// <summary>
        /// Because this starts true, ClosedCommand does nothing until an avatar or rename callback
        /// has set IsLoading to false.
        /// </summary>
        bool isLoading = true;
        /// <summary>
        /// Prepare overwrites this literal with the teacher's Username before the page shows it.
        /// </summary>
        string qrCodeValue = "null";
        public SuperUserInformationsViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public override void Prepare(TeacherInfo parameter)
        {
            Teacher = parameter;
            // OtherName is the editable copy of the name that ConfirmCommand checks.
            // PageNameString is the displayed name and changes only after a rename succeeds.
            QRCodeValue = Teacher.Username;
            OtherName = Teacher.Name;
            PageNameString = Teacher.Name;
            TeacherID = Teacher.Username;
            Point = Teacher.PointsFormat;
        }

        public ICommand LogoffButtonCommand
        {
            get
            {
                return new MvvmCross.Commands.MvxAsyncCommand(async () =>
                {
                    if (await DisplayAlert("提示", "确定要退出登录吗？", "确定", "取消"))
                    {
                        // The request carries no data. Success logs out of messaging and returns
                        // to the login page. Offline skips the messaging logout but still clears
                        // LoginInfo and goes to login. Any other code shows res.Data as an error.
                        var res = await RestService.SendRequest(null, "common", "logout");
                    if (res.Code == RequestResultCode.Success)
                    {
                        DependencyService.Get<IMessagingManager>().Logout();
                        // Popping to root before clearing LoginInfo and loading the login page
                        // leaves no profile page on the stack above the login screen.
                        await NavigationService.ChangePresentation(new MvvmCross.Presenters.Hints.MvxPopToRootPresentationHint());
                        LoginInfo.Current = null;
                        await (MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.ViewModels.IMvxAppStart>() as AppStart).LoadLoginPage();
                    }
                    else if (res.Code == RequestResultCode.Offline)
                    {
                        await NavigationService.ChangePresentation(new MvvmCross.Presenters.Hints.MvxPopToRootPresentationHint());
                        LoginInfo.Current = null;
                        await (MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.ViewModels.IMvxAppStart>() as AppStart).LoadLoginPage();
                    }
                    else
                        {
                            await DisplayAlert("错误", res.Data.ToString(), "确定");
                        }
                    }
                });
            }
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new MvvmCross.Commands.MvxAsyncCommand(() =>
                {
                    if (!IsLoading)
                        return Close();
                    return Task.CompletedTask;
                });
            }
        }

        public ICommand ConfirmCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
             {
                 Teacher.Name.Trim();
                 // If the edited name equals the current one, nothing is sent. The comparison is
                 // ordinal, so a change in letter case still counts as a rename.
                 if (Teacher.Name.Equals(OtherName))
                 {
                     tcs.SetResult(true);
                     return;
                 }
                 if (string.IsNullOrEmpty(OtherName) || !CommonConstant.CheckName(OtherName))
                 {
                     await DisplayAlert("错误", "用户名只能由2-15个汉字、字母、数字组成", "确定");
                     tcs.SetResult(true);
                     return;
                 }
                 // IsLoading is raised before the async messaging call, and tcs completes at once
                 // without waiting for it. UserNameCallback clears IsLoading on success, failure
                 // or exception.
                 IsLoading = true;
                 // A separate UserNameCallback is passed because this view model is already the
                 // callback for avatar updates.
                 DependencyService.Get<IMessagingManager>().UpdateUserName(OtherName, new UserNameCallback(this));
                 tcs.SetResult(true);
             });
            }
        }

        public ICommand SetHeaderCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
             {
                 try
                 {
                     // The result is compared with the two button labels. Cancel or dismissing the
                     // sheet matches neither, so control falls through to SetResult at the end.
                     var action = await DisplayActionSheet(null, "取消", null, "拍照", "从相册选择");
                     if (action == "拍照")
                     {
                         await CrossMedia.Current.Initialize();
                         if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                         {
                             ToastManager.ShowError("相机不可用");
                             tcs.SetResult(true);
                             return;
                         }
                         // The file name carries a timestamp to the second, so photos taken in
                         // different seconds get distinct names in the temp directory.
                         MediaFile file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                         {
                             PhotoSize = PhotoSize.Medium,
                             Directory = "temp",
                             Name = "opt" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg",
                             ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen,
                     });
                         // A null file means the user backed out of the camera. Nothing is
                         // uploaded and IsLoading is left unchanged.
                         if (file == null)
                         {
                             tcs.SetResult(true);
                             return;
                         }

                         // UpdateHeader is not awaited. It starts the upload and returns, and the
                         // outcome arrives later through OnSuccess, OnFailed or OnException.
                         UpdateHeader(file.Path);
                     }
                     else if (action == "从相册选择")
                     {
                         if (!CrossMedia.Current.IsPickPhotoSupported)
                         {
                             await DisplayAlert("提示", "无法从相册选择图片", "确定");
                             tcs.SetResult(true);
                             return;
                         }
                         MediaFile file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                         {
                             PhotoSize = PhotoSize.Medium,
                             ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen
                         });
                         if (file == null)
                         {
                             tcs.SetResult(true);
                             return;
                         }

                         UpdateHeader(file.Path);
                     }
                 }
                 catch (Exception)
                 { }
                 tcs.SetResult(true);
             });
            }
        }
        public ICommand DeleteAccountCommand
        {
            get
            {
                return new MvvmCross.Commands.MvxAsyncCommand(async () =>
                {
                    // The first button confirms the deletion. Choosing the other button returns
                    // without any request.
                    if (!await DisplayAlert("警告", "账号删除后，相关信息也将被清除且无法恢复，确认继续删除账号吗？", "删除", "再想想"))
                        return;
                    var res = await RestService.SendRequest(null, "common", "delete_account");
                    // Only success is handled. Any other result code leaves the user on this page
                    // with no message.
                    if (res.Code == RequestResultCode.Success)
                    {
                        DependencyService.Get<IMessagingManager>().Logout();
                        await NavigationService.ChangePresentation(new MvvmCross.Presenters.Hints.MvxPopToRootPresentationHint());
                        LoginInfo.Current = null;
                        await (MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.ViewModels.IMvxAppStart>() as AppStart).LoadLoginPage();
                    }
                });
            }
        }


        /// <summary>
        /// Passing this as the callback routes the messaging manager's result to OnSuccess,
        /// OnFailed or OnException below.
        /// </summary>
        public void UpdateHeader(string path)
        {
            IsLoading = true;
            DependencyService.Get<IMessagingManager>().UpdateAvatar(path, this);
        }

        /// <summary>
        /// obj is the result of the avatar update, and its string form is sent to the server as
        /// "head". When obj is null, no request is made and only IsLoading is cleared.
        /// </summary>
        public async void OnSuccess(object obj)
        {
            if (obj != null)
            {
                var data = new Dictionary<string, string>()
                {
                    {"head",obj.ToString() }
                };
                var res = await RestService.SendRequest(data, "common", "set_head");
                if (res.Code == RequestResultCode.Success)
                {
                    // The local copies are updated only after the server accepts the new head
                    // value. On any other code the alert shows res.Data and the old image stays.
                    Teacher.HeadImage = obj.ToString();
                    GlobalData.Current.CurrentHeadImage = obj.ToString();
                }
                else
                {
                    await DisplayAlert("提示", res.Data.ToString(), "确定");
                }
            }
            IsLoading = false;
        }
        public async void OnFailed(int code)
        {
            IsLoading = false;
            // The raw numeric code is appended to the message, whereas the rename path passes its
            // code through ErrorMessageHelper.
            await DisplayAlert("错误", "设置头像失败" + code, "确定");
        }

        public async void OnException(string ex)
        {
            IsLoading = false;
            await DisplayAlert("错误", "设置头像失败", "确定");
        }

        /// <summary>
        /// Receives the result of UpdateUserName. On success it saves the new name through the
        /// "teacher"/"info" request, then updates the view model's name fields.
        /// </summary>
        class UserNameCallback : IRequestCallback
        {
            SuperUserInformationsViewModel _vm;
            public UserNameCallback(SuperUserInformationsViewModel vm)
            {
                _vm = vm;
            }

            public async void OnSuccess(object obj)
            {
                // The request sends OtherName together with ope set to "1".
                var data = new Dictionary<string, string>()
                {
                   {"ope","1" },
                    {"name",_vm.OtherName}
                };
                var res = await RestService.SendRequest(data, "teacher", "info");
                if (res.Code == RequestResultCode.Success)
                {
                    // Updating Teacher.Name makes a later ConfirmCommand with the same OtherName a
                    // no-op. PageNameString and GlobalData pick up the new name as well.
                    _vm.Teacher.Name = _vm.OtherName;
                    _vm.PageNameString = _vm.OtherName;
                    GlobalData.Current.CurrentUserName = _vm.OtherName;
                    ToastManager.ShowNormal("修改成功");
                }
                else
                {
                    await _vm.DisplayAlert("提示", res.Data.ToString(), "确定");
                }
                // This runs after either branch, so the page becomes closable again whatever the
                // server returned.
                _vm.IsLoading = false;
            }
            public async void OnFailed(int code)
            {
                _vm.IsLoading = false;
                // The messaging error code is turned into a message by
                // ErrorMessageHelper.GetIMErrorMessage before it is shown.
                await _vm.DisplayAlert("错误", "设置用户名失败:" + Wellavio.Shared.Service.ErrorMessageHelper.GetIMErrorMessage(code), "确定");
            }
            public async void OnException(string ex)
            {
                _vm.IsLoading = false;
                await _vm.DisplayAlert("错误", "设置用户名失败", "确定");
            }
        }
    }
}
