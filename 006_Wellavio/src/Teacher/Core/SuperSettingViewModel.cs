/*
 * Backs a settings page with several sub-frames: the system settings list, password change,
 * contact and feedback, and cache clearing. SettingFrameVisible picks the frame and PageNameString
 * titles it. The Account, Help and Clear commands switch frames. BackCommand returns to the system
 * list or, when already there, runs ClosedCommand, which writes the sound, push and Wi-Fi switches
 * to Settings and closes with IsClear as the bool result. Server and device work runs in
 * FreshAwaitCommand callbacks that report completion through their second argument, while
 * _feedbackImages and PreviewImage are shared by the add, send and clear image commands.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Xamarin.Forms;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The bool result handed back to the caller is IsClear, which is true only when a cache clear
    /// finished while this page was open.
    /// </summary>
    public class SuperSettingViewModel : NavigateViewModelResultBase<bool>
    {
        public SuperSettingViewModel(IMvxNavigationService service)
            : base(service)
        {
            // Starts each switch from its stored value. Because pushSwitchToggled begins false, a
            // stored true PushSwitch goes through the setter's change path and calls
            // SetPushNotificationEnable(true) during construction; a stored false does not.
            SoundSwitchToggled = Settings.SoundSwitch;
            PushSwitchToggled = Settings.PushSwitch;
            WifiSwitchToggled = Settings.WifiSwitch;
        }

        private string ruleText = string.Empty;
        public string RuleText
        {
            get => ruleText;
            set
            {
                // Like every setter here, an unchanged value returns before RaisePropertyChanged,
                // so bindings see only real changes; strings compare ordinally, so a change in
                // case alone counts as a change.
                if (string.Equals(ruleText, value, StringComparison.Ordinal))
                    return;
                ruleText = value;
                RaisePropertyChanged(() => RuleText);
            }
        }

        /// <summary>
        /// Token source for the latest feedback upload; SendImageCommand creates a new one on each
        /// send and passes it to PostForm.
        /// </summary>
        CancellationTokenSource cancellation;
        /// <summary>
        /// Which sub-frame the page shows. It starts on the system settings list, the only frame
        /// where BackCommand closes the page instead of going back.
        /// </summary>
        private SuperSettingPageIndex settingFrameVisible = SuperSettingPageIndex.SystemSetting;
        public SuperSettingPageIndex SettingFrameVisible
        {
            get
            {
                return settingFrameVisible;
            }
            set
            {
                if (settingFrameVisible == value)
                {
                    return;
                }
                settingFrameVisible = value;
                // BackCommand is re-raised along with the frame because its getter builds a new
                // Command each time, so bound views fetch a fresh instance whenever the frame
                // changes.
                RaisePropertyChanged(() => BackCommand);
                RaisePropertyChanged(() => SettingFrameVisible);
            }
        }
        private string descriptionText = string.Empty;
        public string DescriptionText
        {
            get => descriptionText;
            set
            {
                if (string.Equals(descriptionText, value, StringComparison.Ordinal))
                    return;
                descriptionText = value;
                RaisePropertyChanged(() => DescriptionText);
            }
        }

        /// <summary>
        /// Optional contact number sent as tel with feedback; it is not validated here, and
        /// BackCommand empties it when leaving a sub-frame.
        /// </summary>
        private string telephone = string.Empty;
        public string Telephone
        {
            get => telephone;
            set
            {
                if (string.Equals(telephone, value, StringComparison.Ordinal))
                    return;
                telephone = value;
                RaisePropertyChanged(() => Telephone);
            }
        }

        /// <summary>
        /// Paths of images chosen for feedback. SetSelectedImage clears the list before adding, so
        /// it holds at most one path, which SendImageCommand uploads as file1.
        /// </summary>
        private List<string> _feedbackImages = new List<string>();

        /// <summary>
        /// Title of the current frame; each frame command sets its own title, and BackCommand
        /// restores this initial one.
        /// </summary>
        private string pageNameString = "设置";
        public string PageNameString
        {
            get => pageNameString;
            set
            {
                if (string.Equals(pageNameString, value, StringComparison.Ordinal))
                    return;
                pageNameString = value;
                RaisePropertyChanged(() => PageNameString);
            }
        }

        /// <summary>
        /// Built anew on each get. It copies the three switches back to Settings, which is the only
        /// place sound and Wi-Fi get stored; push was already stored by its setter. The preview is
        /// dropped before Close is awaited.
        /// </summary>
        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(
                    async (a, b) =>
                    {
                        Settings.SoundSwitch = SoundSwitchToggled;
                        Settings.PushSwitch = PushSwitchToggled;
                        Settings.WifiSwitch = WifiSwitchToggled;
                        PreviewImage = null;
                        // IsClear becomes the page's result, telling the caller whether cached
                        // resources were removed.
                        await Close(IsClear);
                        b.SetResult(true);
                    }
                );
            }
        }

        private bool soundSwitchToggled;
        public bool SoundSwitchToggled
        {
            get { return soundSwitchToggled; }
            set
            {
                if (soundSwitchToggled == value)
                {
                    return;
                }
                soundSwitchToggled = value;
                RaisePropertyChanged(() => SoundSwitchToggled);
            }
        }

        private bool pushSwitchToggled;
        public bool PushSwitchToggled
        {
            get { return pushSwitchToggled; }
            set
            {
                if (pushSwitchToggled == value)
                {
                    return;
                }
                pushSwitchToggled = value;
                // The side effect runs before the notification, so Settings and the messaging
                // service already hold the new value when bindings react.
                OnPushSwitchToggledChanged();
                RaisePropertyChanged(() => PushSwitchToggled);
            }
        }

        /// <summary>
        /// Stores the push switch at once and passes it to the platform messaging manager from
        /// DependencyService, instead of waiting for ClosedCommand as sound and Wi-Fi do.
        /// </summary>
        private void OnPushSwitchToggledChanged()
        {
            Settings.PushSwitch = PushSwitchToggled;
            var messageServie = DependencyService.Get<Shared.Interface.IMessagingManager>();
            messageServie.SetPushNotificationEnable(PushSwitchToggled);
        }

        private bool wifiSwitchToggled;
        public bool WifiSwitchToggled
        {
            get { return wifiSwitchToggled; }
            set
            {
                if (wifiSwitchToggled == value)
                {
                    return;
                }
                wifiSwitchToggled = value;
                RaisePropertyChanged(() => WifiSwitchToggled);
            }
        }

        /// <summary>
        /// Busy flag raised around cache clearing and the feedback upload.
        /// </summary>
        private bool isLoading;
        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                if (isLoading == value)
                {
                    return;
                }
                isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        /// <summary>
        /// Whether the preview area is shown; AddImageCommand derives it from PreviewImage, and
        /// ClearImageCommand hides it.
        /// </summary>
        private bool previewImgVisible;
        public bool PreviewImgVisible
        {
            get { return previewImgVisible; }
            set
            {
                if (previewImgVisible == value)
                {
                    return;
                }
                previewImgVisible = value;
                RaisePropertyChanged(() => PreviewImgVisible);
            }
        }

        private ImageSource previewImage;
        public ImageSource PreviewImage
        {
            get
            {
                return previewImage;
            }
            set
            {
                // Uses the static object.Equals because either side may be null, so assigning null
                // twice or the same instance again raises nothing.
                if (Equals(previewImage, value))
                {
                    return;
                }
                previewImage = value;
                RaisePropertyChanged(() => PreviewImage);
            }
        }

        /// <summary>
        /// These five flags pick which resource groups ClearCacheCommand removes; at least one must
        /// be set for it to go past its first check.
        /// </summary>
        private bool ebookSelect;
        public bool EbookSelect
        {
            get { return ebookSelect; }
            set
            {
                if (ebookSelect == value)
                {
                    return;
                }
                ebookSelect = value;
                RaisePropertyChanged(() => EbookSelect);
            }
        }

        private bool workbookSelect;
        public bool WorkbookSelect
        {
            get { return workbookSelect; }
            set
            {
                if (workbookSelect == value)
                {
                    return;
                }
                workbookSelect = value;
                RaisePropertyChanged(() => WorkbookSelect);
            }
        }

        private bool cdSelect;
        public bool CDSelect
        {
            get { return cdSelect; }
            set
            {
                if (cdSelect == value)
                {
                    return;
                }
                cdSelect = value;
                RaisePropertyChanged(() => CDSelect);
            }
        }

        private bool previewSelect;
        public bool PreviewSelect
        {
            get { return previewSelect; }
            set
            {
                if (previewSelect == value)
                {
                    return;
                }
                previewSelect = value;
                RaisePropertyChanged(() => PreviewSelect);
            }
        }

        private bool screenShotSelect;
        public bool ScreenShotSelect
        {
            get { return screenShotSelect; }
            set
            {
                if (screenShotSelect == value)
                {
                    return;
                }
                screenShotSelect = value;
                RaisePropertyChanged(() => ScreenShotSelect);
            }
        }

        /// <summary>
        /// The three password fields are bound to the password frame; ChangePasswordCommand empties
        /// all of them after a successful change.
        /// </summary>
        private string newPassword;
        public string NewPassword
        {
            get => newPassword;
            set
            {
                if (string.Equals(newPassword, value, StringComparison.Ordinal))
                    return;
                newPassword = value;
                RaisePropertyChanged(() => NewPassword);
            }
        }

        private string oldPassword;
        public string OldPassword
        {
            get => oldPassword;
            set
            {
                if (string.Equals(oldPassword, value, StringComparison.Ordinal))
                    return;
                oldPassword = value;
                RaisePropertyChanged(() => OldPassword);
            }
        }

        private string confirmPassword;
        public string ConfirmPassword
        {
            get => confirmPassword;
            set
            {
                if (string.Equals(confirmPassword, value, StringComparison.Ordinal))
                    return;
                confirmPassword = value;
                RaisePropertyChanged(() => ConfirmPassword);
            }
        }

        public Command AccountCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Opens the password frame. The setter also refreshes BackCommand, so back now
                    // returns to the system list instead of closing.
                    SettingFrameVisible = SuperSettingPageIndex.AccountAndSecurity;
                    PageNameString = "修改密码";
                });
            }
        }

        public ICommand ChangePasswordCommand
        {
            get
            {
                return new FreshAwaitCommand(
                    async (obj, tcs) =>
                    {
                        // The new password must be non-empty and pass
                        // CommonConstant.CheckPasswordFormat before it is compared with the
                        // confirmation. The old password is not checked here and goes to the
                        // server as entered.
                        if (string.IsNullOrEmpty(NewPassword) || !CommonConstant.CheckPasswordFormat(NewPassword))
                        {
                            await DisplayAlert("", "新密码格式错误(6-20位数字、字母)", "确定");
                            tcs.SetResult(true);
                            return;
                        }
                        // String == is an ordinal comparison, so "Abc123" against "abc123" counts
                        // as different and takes the mismatch branch.
                        if (NewPassword == ConfirmPassword)
                        {
                            Dictionary<string, string> disc = new Dictionary<string, string>
                            {
                                { "old", OldPassword },
                                { "new", NewPassword }
                            };
                            // Posts the old and new values under the keys old and new to the
                            // common/modify_password endpoint; the result code alone decides
                            // success.
                            RequestResult jsonResult = await RestService.SendRequest(disc, "common", "modify_password", false);
                            if (jsonResult.Code == RequestResultCode.Success)
                            {
                                ToastManager.ShowNormal("密码修改成功");
                                SettingFrameVisible = SuperSettingPageIndex.SystemSetting;
                                NewPassword = string.Empty;
                                OldPassword = string.Empty;
                                ConfirmPassword = string.Empty;
                                // The remembered password and auto-login are cleared, so the
                                // credentials stored before the change are not used at the next
                                // start.
                                Settings.LastPassword = string.Empty;
                                Settings.AutoLogin = false;
                            }
                            else
                            {
                                // On failure, Data carries the server's message. The frame and the
                                // typed fields stay as they were, so the user can correct them and
                                // retry.
                                await DisplayAlert("错误", jsonResult.Data.ToString(), "确定");
                            }
                        }
                        else
                        {
                            await DisplayAlert("错误", "两次密码不同，请重新输入", "确定");
                            tcs.SetResult(true);
                            return;
                        }
                        // Both the success and the server-failure branches reach this single
                        // completion call.
                        tcs.SetResult(true);
                    }
                );
            }
        }

        public ICommand AgreementCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Opens the web popup in agreement mode with two URLs, user agreement first
                    // and privacy policy second. Completion is reported only after that
                    // navigation's awaited result returns.
                    await NavigationService.Navigate<PopupWebViewModel, PopupWebPageData, PopupWebPageData>(
                        new PopupWebPageData(PopupWebPageType.Agreement, false, new string[] { CommonConstant.URL_USER_AGREEMENT, CommonConstant.URL_PRIVACY_POLICY }));
                    tcs.SetResult(true);
                });
            }
        }

        public Command HelpCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Opens the contact frame, where DescriptionText, Telephone and the preview
                    // image are edited and SendImageCommand posts them.
                    SettingFrameVisible = SuperSettingPageIndex.HelpSetting;
                    PageNameString = "联系我们";
                });
            }
        }

        public Command ClearCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Opens the cache frame, whose five select flags drive ClearCacheCommand.
                    SettingFrameVisible = SuperSettingPageIndex.ClearTheCache;
                    PageNameString = "清理缓存";
                });
            }
        }

        public ICommand ClearCacheCommand
        {
            get
            {
                return new FreshAwaitCommand(
                    async (obj, tcs) =>
                    {
                        // With no group selected, the user only gets an error toast; nothing is
                        // deleted and no confirmation is asked.
                        if (!EbookSelect && !WorkbookSelect && !CDSelect && !ScreenShotSelect && !PreviewSelect)
                        {
                            ToastManager.ShowError("未选择任何项");
                            tcs.SetResult(true);
                            return;
                        }
                        // The four-argument DisplayAlert returns true for the confirm button.
                        // Choosing cancel ends the command before IsLoading is set.
                        var ensureCleanCache = await DisplayAlert("提示", "确定要删除选定的资源吗？", "确定", "取消");
                        if (!ensureCleanCache)
                        {
                            tcs.SetResult(true);
                            return;
                        }
                        IsLoading = true;
                        try
                        {
                        // File and database work runs on a pool thread, where the select flags are
                        // also read. The async ClearTable calls are waited with
                        // GetAwaiter().GetResult(), so each table is empty before the next step
                        // starts.
                        await Task.Run(() =>
                        {
                            //取消正在下载的文件
                            FileDownloader.Current.CancelAll();
                            //清除内存中加载好的资源文件
                            LibraryPageViewModelBase.ClearLoadedResource();

                            var fileHelper = DependencyService.Get<IFileHelper>();

                            // ClearTable and DeleteData are called on the shared database through
                            // its TeacherDbHelper type.
                            TeacherDbHelper tDB = DbHelper.DB as TeacherDbHelper;

                            //清理课本资源
                            if (EbookSelect)
                            {
                                // Each group follows the same order: delete its folder, empty its
                                // tables, remove its DownloadBookResource rows by ResourceType,
                                // then drop matching entries from the loaded-resource cache. This
                                // keeps the files, tables and download records for that type in
                                // step.
                                fileHelper.Delete(fileHelper.GetEBookResourcePath());
                                tDB.ClearTable<HomeworkEBook>().GetAwaiter().GetResult();
                                tDB.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.Ebook);

                                LibraryPageViewModelBase.ClearLoadedResource(x => x.ResourceType == ResourceType.Ebook);
                            }
                            //清理作业资源
                            if (WorkbookSelect)
                            {
                                fileHelper.Delete(fileHelper.GetWorkbookResourcePath());

                                tDB.ClearTable<HomeworkWord>().GetAwaiter().GetResult();
                                tDB.ClearTable<HomeworkWorkbookTitle>().GetAwaiter().GetResult();
                                tDB.ClearTable<HomeworkWorkbookSubTitle>().GetAwaiter().GetResult();
                                tDB.ClearTable<HomeworkWorkbookResource>().GetAwaiter().GetResult();
                                tDB.ClearTable<HomeworkIntensifyTitle>().GetAwaiter().GetResult();
                                tDB.ClearTable<HomeworkIntensifySubtitle>().GetAwaiter().GetResult();
                                tDB.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.Workbook);

                                LibraryPageViewModelBase.ClearLoadedResource(x => x.ResourceType == ResourceType.Workbook);

                                // The workbook choice also removes course-book resources and
                                // everything of type OtherBook, which have no flag of their own.
                                tDB.ClearTable<CourseBookResource>().GetAwaiter().GetResult();
                                fileHelper.Delete(fileHelper.GetOtherBookResourcePath());
                                tDB.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.OtherBook);

                                LibraryPageViewModelBase.ClearLoadedResource(x => x.ResourceType == ResourceType.OtherBook);
                            }

                            //清理CD资源
                            if (CDSelect)
                            {
                                fileHelper.Delete(fileHelper.GetCdResourcePath());
                                tDB.ClearTable<HomeworkCD>().GetAwaiter().GetResult();
                                tDB.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.CD);

                                LibraryPageViewModelBase.ClearLoadedResource(x => x.ResourceType == ResourceType.CD);
                            }

                            //清理预习资源
                            if (PreviewSelect)
                            {
                                fileHelper.Delete(fileHelper.GetPreviewResourcePath());

                                tDB.ClearTable<PreviewResource>().GetAwaiter().GetResult();
                                tDB.ClearTable<PreviewMission>().GetAwaiter().GetResult();
                                tDB.ClearTable<PreviewMissionResource>().GetAwaiter().GetResult();
                                tDB.ClearTable<PreviewMissionResourceExt>().GetAwaiter().GetResult();
                                tDB.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.Preview);

                                LibraryPageViewModelBase.ClearLoadedResource(x => x.ResourceType == ResourceType.Preview);
                            }
                            //清理截图缓存
                            if (ScreenShotSelect)
                            {
                                // Screenshots exist only on disk, so neither the database nor the
                                // loaded cache is touched.
                                fileHelper.Delete(fileHelper.GetScreenShotPath());
                            }
                        });
                        }
                        catch (Exception)
                        {
                            // Any exception from the background work ends the command quietly:
                            // loading stops, IsClear keeps its earlier value and no success toast
                            // appears. Groups handled before the failure stay deleted.
                            IsLoading = false;
                            tcs.SetResult(true);
                            return;
                        }
                        IsLoading = false;
                        // Once set, IsClear stays true for the rest of the page's life and becomes
                        // the close result, even if later clears are cancelled.
                        IsClear = true;
                        ToastManager.ShowNormal("清除缓存完成");
                        tcs.SetResult(true);
                    }
                );
            }
        }

        public Command BackCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Inside a sub-frame, back returns to the system list and resets the title,
                    // feedback text, phone number and image. Only from the system list does it
                    // save the switches and close the page.
                    if (SettingFrameVisible != SuperSettingPageIndex.SystemSetting)
                    {
                        SettingFrameVisible = SuperSettingPageIndex.SystemSetting;
                        PageNameString = "设置";
                        DescriptionText = string.Empty;
                        Telephone = string.Empty;
                        // ClearImageCommand runs synchronously here, so _feedbackImages is empty
                        // and the preview is hidden before back finishes.
                        ClearImageCommand.Execute(null);
                        return;
                    }
                    ClosedCommand.Execute(null);
                });
            }
        }

        private bool isClear;
        public bool IsClear
        {
            get { return isClear; }
            set
            {
                if (isClear == value)
                {
                    return;
                }
                isClear = value;
                RaisePropertyChanged(() => IsClear);
            }
        }

        public ICommand SendImageCommand
        {
            get
            {
                return new FreshAwaitCommand(
                    async (obj, tcs) =>
                    {
                        // Feedback must be 1 to 300 characters. Length counts UTF-16 code units,
                        // so 300 Chinese characters pass and 301 of any kind fail.
                        if (string.IsNullOrEmpty(DescriptionText))
                        {
                            await DisplayAlert("提示", "反馈意见不能为空", "确定");
                            tcs.SetResult(true);
                            return;
                        }
                        if (DescriptionText.Length > 300)
                        {
                            await DisplayAlert("提示", "反馈意见超出长度，最多300字", "确定");
                            tcs.SetResult(true);
                            return;
                        }

                        // The text fields travel inside one JSON object whose file1 to file9
                        // members are always empty strings; image bytes go in separate form parts.
                        var result = new
                        {
                            content = DescriptionText,
                            tel = Telephone,
                            file1 = "",
                            file2 = "",
                            file3 = "",
                            file4 = "",
                            file5 = "",
                            file6 = "",
                            file7 = "",
                            file8 = "",
                            file9 = "",
                        };

                        IsLoading = true;
                        RequestResult jsonResult = null;

                        var jsonData = JsonConvert.SerializeObject(result);
                        // The JSON is UTF-8 encoded, then Base64 encoded. Every 3 bytes become 4
                        // characters, so a 300-byte JSON is sent as 400 characters.
                        var base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(jsonData));
                        List<HttpFormItem> formDatas = new List<HttpFormItem>();
                        var postIndex = 1;
                        var fileHelper = DependencyService.Get<IFileHelper>();
                        foreach (var path in this._feedbackImages)
                        {
                            var fileName = Path.GetFileName(path).ToLower();
                            // postIndex++ yields its value before incrementing, so the first image
                            // is sent under key file1 and a second would be file2. Only the
                            // lowercased file name goes with the part; the full path is used just
                            // to read the bytes.
                            formDatas.Add(new HttpFormItem
                            {
                                Key = "file" + (postIndex++),
                                Value = "",
                                FileName = fileName,
                                FileContent = fileHelper.LoadFile(path)
                            });
                        }
                        // The data part is added after every image part.
                        formDatas.Add(new HttpFormItem { Key = "data", Value = base64 });
                        cancellation = new CancellationTokenSource();
                        // The form is posted to common/feedback, and the call is awaited before
                        // any file stream is released.
                        jsonResult = await RestService.PostForm(formDatas, "common", "feedback", null, cancellation);

                        //释放文件流
                        foreach (var item in formDatas)
                        {
                            // Streams opened by LoadFile are disposed once the post returns; the
                            // data part has no FileContent and is skipped.
                            if (item.FileContent != null)
                            {
                                item.FileContent.Dispose();
                            }
                        }


                        // Success needs both a success code and non-null Data. A success code with
                        // null Data falls through to the error alert with an empty message.
                        if (jsonResult.Code == RequestResultCode.Success && jsonResult.Data != null)
                        {
                            ToastManager.ShowNormal("反馈成功");
                            // Going back clears the description, phone and image, so the form is
                            // empty if the contact frame is opened again.
                            BackCommand.Execute(null);
                        }
                        else
                        {
                            await DisplayAlert("错误", jsonResult.Data?.ToString() ?? string.Empty, "确定");
                        }
                        IsLoading = false;
                        tcs.SetResult(true);
                    }
                );
            }
        }

        public ICommand AddImageCommand
        {
            get
            {
                return new FreshAwaitCommand(
                    async (obj, tcs) =>
                    {
                        try
                        {
                            // The action sheet returns the chosen button's text. Cancelling or
                            // dismissing it matches neither case and falls through to the
                            // visibility update.
                            var action = await DisplayActionSheet(null, "取消", null, "拍照", "从相册选择");
                            switch (action)
                            {
                                case "拍照":
                                    // Initialize must finish before the camera checks and
                                    // TakePhotoAsync run.
                                    await CrossMedia.Current.Initialize();

                                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                                    {
                                        ToastManager.ShowError("相机不可用");
                                        tcs.SetResult(true);
                                        return;
                                    }
                                    // The photo is stored in a temp directory under "opt" plus a
                                    // yyyyMMddHHmmss local timestamp and ".jpg", at medium size,
                                    // with the camera shown full screen.
                                    var options = new StoreCameraMediaOptions
                                    {
                                        PhotoSize = PhotoSize.Medium,
                                        Directory = "temp",
                                        Name = $"opt{DateTime.Now.ToString("yyyyMMddHHmmss")}.jpg",
                                        ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen
                                    };

                                    var file = await CrossMedia.Current.TakePhotoAsync(options);

                                    // A null file means the user left the camera without a photo.
                                    // The command ends without changing the preview or its
                                    // visibility.
                                    if (file == null)
                                    {
                                        tcs.SetResult(true);
                                        return;
                                    }
                                    // The path is recorded before the preview is built, so the
                                    // file uploaded later is the one just taken.
                                    SetSelectedImage(file.Path);
                                    // The stream factory opens the photo's stream and then
                                    // disposes the MediaFile. If that throws, it returns null and
                                    // the preview has no image.
                                    PreviewImage = ImageSource.FromStream(() =>
                                    {
                                        try
                                        {
                                            var stream = file.GetStream();
                                            file.Dispose();
                                            return stream;
                                        }
                                        catch (Exception)
                                        {
                                            return null;
                                        }
                                    });
                                    break;
                                case "从相册选择":
                                    // The gallery branch makes no Initialize call; it only checks
                                    // IsPickPhotoSupported before picking.
                                    if (!CrossMedia.Current.IsPickPhotoSupported)
                                    {
                                        await DisplayAlert("提示", "无法从相册选择图片", "确定");
                                        tcs.SetResult(true);
                                        return;
                                    }

                                    var fileChoose = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                                    {
                                        PhotoSize = PhotoSize.Medium,
                                        ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen
                                    });

                                    if (fileChoose == null)
                                    {
                                        tcs.SetResult(true);
                                        return;
                                    }
                                    // As with the camera, the picked path replaces any earlier
                                    // feedback image before the preview is set.
                                    SetSelectedImage(fileChoose.Path);
                                    PreviewImage = ImageSource.FromStream(() =>
                                    {
                                        try
                                        {
                                            var stream = fileChoose.GetStream();
                                            fileChoose.Dispose();
                                            return stream;
                                        }
                                        catch (Exception)
                                        {
                                            return null;
                                        }
                                    });
                                    break;
                            }
                        }
                        catch (Exception)
                        {

                        }


                        // Exceptions anywhere in the flow are swallowed by the empty catch, and
                        // visibility is then derived from whatever PreviewImage holds, so an
                        // earlier preview stays shown.
                        PreviewImgVisible = PreviewImage != null;
                        tcs.SetResult(true);
                    }
                );
            }
        }

        public ICommand ClearImageCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Drops the preview and the chosen path, then calls GC.Collect to run a
                    // collection at once after the image is released.
                    PreviewImage = null;
                    PreviewImgVisible = false;
                    _feedbackImages.Clear();
                    GC.Collect();
                });
            }
        }

        private void SetSelectedImage(string fileName)
        {
            // Replaces rather than appends, so only the most recent photo is uploaded with the
            // feedback.
            _feedbackImages.Clear();
            _feedbackImages.Add(fileName);
        }
    }
}
