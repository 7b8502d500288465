/*
 * Drives a settings popup whose sub-pages (rules, contact, cache clearing) are switched through
 * SettingFrameVisible and PageNameString. Three toggles are loaded from Settings in the
 * constructor. Push is written back and applied to the messaging manager on every change, while
 * sound and Wi-Fi are saved only when ClosedCommand runs. Cache clearing works on a worker thread:
 * for each chosen category it deletes the resource folder, empties the matching database tables
 * and drops library resources already loaded. The contact page collects feedback text, a phone
 * number and at most one image from AddImageCommand, then posts them as a multipart form.
 */
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Service;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json;
using Wellavio.Shared;

namespace Wellavio.Teacher.Core
{
    public class SettingViewModel : PopupNavigateViewModelBase
    {
        string ruleText = string.Empty;
        public string RuleText
        {
            get => ruleText;
            set
            {
                // Ordinal equality skips a PropertyChanged event when a binding writes back the
                // same text; every property below uses the same guard for its own type.
                if (string.Equals(ruleText, value, StringComparison.Ordinal))
                {
                    return;
                }

                ruleText = value;
                RaisePropertyChanged(() => RuleText);
            }
        }

        /// <summary>
        /// Selects which sub-page the view shows. The Rules, Help and Clear commands move to a
        /// sub-page, and ContectUsBackCommand returns to SystemSetting.
        /// </summary>
        SettingPageIndex settingFrameVisible;
        public SettingPageIndex SettingFrameVisible
        {
            get => settingFrameVisible;
            set
            {
                if (settingFrameVisible == value)
                {
                    return;
                }

                settingFrameVisible = value;
                RaisePropertyChanged(() => SettingFrameVisible);
            }
        }

        string descriptionText = string.Empty;
        public string DescriptionText
        {
            get => descriptionText;
            set
            {
                if (string.Equals(descriptionText, value, StringComparison.Ordinal))
                {
                    return;
                }

                descriptionText = value;
                RaisePropertyChanged(() => DescriptionText);
            }
        }

        string telephone = string.Empty;
        public string Telephone
        {
            get => telephone;
            set
            {
                if (string.Equals(telephone, value, StringComparison.Ordinal))
                {
                    return;
                }

                telephone = value;
                RaisePropertyChanged(() => Telephone);
            }
        }

        /// <summary>
        /// Header title text; each command that changes SettingFrameVisible also sets this, so page
        /// and title stay matched.
        /// </summary>
        string pageNameString = "系统设置";
        public string PageNameString
        {
            get => pageNameString;
            set
            {
                if (string.Equals(pageNameString, value, StringComparison.Ordinal))
                {
                    return;
                }

                pageNameString = value;
                RaisePropertyChanged(() => PageNameString);
            }
        }

        bool soundSwitchToggled = false;
        public bool SoundSwitchToggled
        {
            get => soundSwitchToggled;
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

        bool pushSwitchToggled = false;
        public bool PushSwitchToggled
        {
            get => pushSwitchToggled;
            set
            {
                if (pushSwitchToggled == value)
                {
                    return;
                }

                pushSwitchToggled = value;

                // Runs before the change notification, so the stored setting and the messaging
                // manager already hold the new value when bound listeners react. Because the
                // constructor assigns this property, a stored true value re-applies push state on
                // each construction, while a stored false matches the default and triggers
                // nothing.
                OnPushSwitchToggledChanged();

                RaisePropertyChanged(() => PushSwitchToggled);
            }
        }

        bool wifiSwitchToggled = false;
        public bool WifiSwitchToggled
        {
            get => wifiSwitchToggled;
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

        bool isLoading = false;
        public bool IsLoading
        {
            get => isLoading;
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

        bool previewImgVisible = false;
        public bool PreviewImgVisible
        {
            get => previewImgVisible;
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

        ImageSource previewImage;
        public ImageSource PreviewImage
        {
            get => previewImage;
            set
            {
                if (Equals(previewImage, value))
                {
                    return;
                }

                previewImage = value;
                RaisePropertyChanged(() => PreviewImage);
            }
        }

        /// <summary>
        /// Replaced with a fresh source for each feedback post and handed to RestService.PostForm.
        /// </summary>
        CancellationTokenSource cancellation;

        static readonly string[] ClearableTables = new string[]
        {
            nameof(HomeworkEBook),
            nameof(HomeworkWord),
            nameof(HomeworkWorkbookTitle),
            nameof(HomeworkWorkbookSubTitle),
            nameof(HomeworkWorkbookResource),
            nameof(HomeworkCD),
            nameof(DownloadBookResource),
            nameof(StudentTalkieHomeworkRecord)
        };


        /// <summary>
        /// Category flags read by ClearCacheCommand; their backing fields sit at the end of the
        /// class and all start false.
        /// </summary>
        public bool EbookSelect
        {
            get => eBookSelect;
            set
            {
                if (eBookSelect == value)
                {
                    return;
                }

                eBookSelect = value;
                RaisePropertyChanged(() => EbookSelect);
            }
        }

        public bool WorkbookSelect
        {
            get => workbookSelect;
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

        public bool CDSelect
        {
            get => cDSelect;
            set
            {
                if (cDSelect == value)
                {
                    return;
                }

                cDSelect = value;
                RaisePropertyChanged(() => CDSelect);
            }
        }

        public bool ScreenShotSelect
        {
            get => screenShotSelect;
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
        /// Paths of images to attach to feedback. SetSelectedImage replaces the content, so it
        /// holds at most one path, and ClearImageCommand empties it.
        /// </summary>
        List<string> _feedbackImages = new List<string>();

        /// <summary>
        /// Loads stored values through the setters, so only values differing from the false
        /// defaults raise notifications or side effects.
        /// </summary>
        public SettingViewModel(IMvxNavigationService service) : base(service)
        {
            SoundSwitchToggled = Settings.SoundSwitch;
            PushSwitchToggled = Settings.PushSwitch;
            WifiSwitchToggled = Settings.WifiSwitch;
        }

        void OnPushSwitchToggledChanged()
        {
            // Persisted at once, so the push choice is stored even before the popup closes.
            Settings.PushSwitch = PushSwitchToggled;
            DependencyService.Get<IMessagingManager>().SetPushNotificationEnable(PushSwitchToggled);
        }

        /// <summary>
        /// Every access builds a new command object, as with the other commands here; the view
        /// binds it once.
        /// </summary>
        public System.Windows.Input.ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Sound and Wi-Fi reach Settings only here, so toggling them has no stored effect
            // until the popup closes through this command.
            Settings.SoundSwitch = SoundSwitchToggled;
            Settings.PushSwitch = PushSwitchToggled;
            Settings.WifiSwitch = WifiSwitchToggled;
            // Releases the preview image source before the popup closes.
            PreviewImage = null;
            await Close();
            tcs.SetResult(true);
        });

        public Command RulesCommand => new Command(() =>
        {
            SettingFrameVisible = SettingPageIndex.RuleSetting;
            PageNameString = "积分规则";
        });

        public Command HelpCommand => new Command(() =>
        {
            SettingFrameVisible = SettingPageIndex.HelpSetting;
            PageNameString = "联系我们";
        });

        public Command ClearCommand => new Command(() =>
        {
            SettingFrameVisible = SettingPageIndex.ClearTheCache;
            PageNameString = "清理缓存";
        });

        public ICommand ClearCacheCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // With no category chosen nothing would be deleted, so the user is told and the
            // command ends.
            if (EbookSelect == false && WorkbookSelect == false && CDSelect == false && ScreenShotSelect == false)
            {
                ToastManager.ShowError("未选择任何项");
                tcs.SetResult(true);
                return;
            }

            // DisplayAlert yields false for the cancel button; deletion is reached only after
            // confirmation.
            if (!await DisplayAlert("提示", "确定要删除选定的资源吗？", "确定", "取消"))
            {
                tcs.SetResult(true);
                return;
            }

            IsLoading = true;

            try
            {
            // File and database work runs on a worker thread so the loading indicator can show.
            // The async ClearTable calls are blocked on with GetResult inside it, so each table is
            // empty before the next step starts.
            await Task.Run(() =>
            {
                // Downloads are cancelled first so no transfer keeps writing into folders about to
                // be deleted, and resources already loaded are dropped.
                FileDownloader.Current.CancelAll();
                LibraryPageViewModelBase.ClearLoadedResource();

                var fileHelper = DependencyService.Get<IFileHelper>();
                var db = DbHelper.DB as TeacherDbHelper;




                if (EbookSelect == true)
                {
                    // The path helper is called with an empty name to address the category's
                    // folder as a whole.
                    fileHelper.Delete(fileHelper.GetEBookResourcePath(string.Empty));

                    db.ClearTable<HomeworkEBook>().GetAwaiter().GetResult();

                    // Only DownloadBookResource rows of this type are removed, so records for the
                    // other categories remain.
                    db.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.Ebook);

                    LibraryPageViewModelBase.ClearLoadedResourceType(ResourceType.Ebook);
                }

                if (WorkbookSelect == true)
                {
                    fileHelper.Delete(fileHelper.GetWorkbookResourcePath(string.Empty));
                    
                    // The workbook category spans six tables, including the intensify title and
                    // subtitle tables.
                    db.ClearTable<HomeworkWord>().GetAwaiter().GetResult();
                    db.ClearTable<HomeworkWorkbookTitle>().GetAwaiter().GetResult();
                    db.ClearTable<HomeworkWorkbookSubTitle>().GetAwaiter().GetResult();
                    db.ClearTable<HomeworkWorkbookResource>().GetAwaiter().GetResult();

                    db.ClearTable<HomeworkIntensifySubtitle>().GetAwaiter().GetResult();
                    db.ClearTable<HomeworkIntensifyTitle>().GetAwaiter().GetResult();
                    
                    db.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.Workbook);

                    LibraryPageViewModelBase.ClearLoadedResourceType(ResourceType.Workbook);
                }

                if (CDSelect == true)
                {
                    fileHelper.Delete(fileHelper.GetCdResourcePath(string.Empty));

                    db.ClearTable<HomeworkCD>().GetAwaiter().GetResult();
                    
                    db.DeleteData<DownloadBookResource>(x => x.ResourceType == ResourceType.CD);

                    LibraryPageViewModelBase.ClearLoadedResourceType(ResourceType.CD);
                }

                if (ScreenShotSelect == true)
                {
                    // Screenshots have files only; no table or loaded-resource state is touched.
                    fileHelper.Delete(fileHelper.GetScreenShotPath(string.Empty));
                }


            });
                        
            }
            catch (Exception)
            {
                // A failure inside the worker ends the command quietly: the indicator is hidden,
                // no completion toast appears, and steps already run stay done.
                IsLoading = false;
                tcs.SetResult(true);
                return;
            }

            // Reached only when the clearing work completed without an exception.
            IsLoading = false;

            

            ToastManager.ShowNormal("清除缓存完成");
            tcs.SetResult(true);
        });

        /// <summary>
        /// Returns from the contact page to the main settings page and discards unsent description,
        /// phone number and selected image; it also runs after a successful feedback post.
        /// </summary>
        public Command ContectUsBackCommand => new Command(() =>
        {
            SettingFrameVisible = SettingPageIndex.SystemSetting;
            PageNameString = "系统设置";

            DescriptionText = string.Empty;
            Telephone = string.Empty;

            // ClearImageCommand yields a new command object on each access, so this simply runs
            // its action.
            ClearImageCommand.Execute(null);
        });

        public ICommand AgreementCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Opens a web popup with both the user agreement and the privacy policy addresses, and
            // waits for navigation before completing.
            await NavigationService.Navigate<PopupWebViewModel, PopupWebPageData, PopupWebPageData>(new PopupWebPageData(PopupWebPageType.Agreement, false, new[]
            {
                    CommonConstant.URL_USER_AGREEMENT,
                    CommonConstant.URL_PRIVACY_POLICY
                }));

            tcs.SetResult(true);
        });

        public ICommand SendImageCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Empty text is rejected here and text over 300 characters below; a message of exactly
            // 300 characters passes, one of 301 gets the length alert.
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

            // Only Content and Telephone carry values; the remaining fields are sent as empty
            // strings.
            var content = new
            {
                Content = DescriptionText,
                Telephone = Telephone,
                Wechat = "",
                Email = "",
                Qq = "",
                Weibo = "",
                Wangzhi = "",
                Homework = "",
                Study_plan = "",
                App_version = "",
                Ctime = "",
            };

            IsLoading = true;
            RequestResult result = null;
            // The JSON is turned into UTF-8 bytes and then Base64, so the data form field is plain
            // ASCII; for example the JSON {"a":1} becomes eyJhIjoxfQ==.
            var js = JsonConvert.SerializeObject(content);
            var base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(js));
            var formDatas = new List<HttpFormItem>() { };
            int i = 1;
            var fileHelper = DependencyService.Get<IFileHelper>();
            // Each image becomes a file part keyed file1, file2 and so on, with its lowercased
            // file name; with one selected image the form is file1 followed by data.
            foreach (var image in _feedbackImages)
            {
                var name = Path.GetFileName(image).ToLower();
                formDatas.Add(new HttpFormItem() { Key = $"file{i++}", Value = "", FileName = name, FileContent = fileHelper.LoadFile(image) });
            }
            formDatas.Add(new HttpFormItem() { Key = "data", Value = base64 });
            cancellation = new CancellationTokenSource();
            result = await RestService.PostForm(formDatas, "common", "feedback", null, cancellation);
            // Every file stream in the form is disposed once the post returns, whatever its
            // result.
            foreach (var item in formDatas)
            {
                if (item.FileContent != null)
                {
                    item.FileContent.Dispose();
                }
            }

            // Success needs both a success code and non-null data; otherwise the response data, if
            // any, is shown as the error text.
            if (result.Code == RequestResultCode.Success && result.Data != null)
            {
                ToastManager.ShowNormal("反馈成功");
                // Resets the contact page and returns to the main settings page.
                ContectUsBackCommand.Execute(null);
            }
            else
            {
                await DisplayAlert("错误", result.Data?.ToString() ?? string.Empty, "确定");
            }

            IsLoading = false;

            tcs.SetResult(true);
        });
        
        public ICommand AddImageCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            try
            {
                // No title and no destructive button; any other result, such as the cancel text,
                // matches no case and falls through to the end.
                var action = await DisplayActionSheet(null, "取消", null, "拍照", "从相册选择");
                switch (action)
                {
                    case "拍照":
                        // The media plugin is initialized before camera support is checked.
                        await Plugin.Media.CrossMedia.Current.Initialize();

                        if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable ||
                            !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
                        {
                            ToastManager.ShowError("相机不可用");
                            tcs.SetResult(true);
                            return;
                        }

                        // The photo is stored under a temp directory with a name of opt followed
                        // by year, month, day, hour, minute and second digits and a .jpg
                        // extension.
                        var file = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(
                            new Plugin.Media.Abstractions.StoreCameraMediaOptions
                            {
                                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
                                Directory = "temp",
                                Name = $"opt{DateTime.Now.ToString("yyyyMMddHHmmss")}.jpg",
                                ModalPresentationStyle = Plugin.Media.Abstractions.MediaPickerModalPresentationStyle.FullScreen,
                            });

                        // A null result means no photo was taken; the preview and attachment stay
                        // as they were.
                        if (file == null)
                        {
                            tcs.SetResult(true);
                            return;
                        }

                        // The path is recorded before the preview is built, so the later post
                        // attaches the same file that is shown.
                        SetSelectedImage(file.Path);

                        
                        
                        // The stream factory opens the media stream, disposes the MediaFile handle
                        // and returns the stream; if opening throws, the factory yields null.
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
                        // Unsupported picking is reported with an alert and ends the command
                        // without touching the current image.
                        if (!Plugin.Media.CrossMedia.Current.IsPickPhotoSupported)
                        {
                            await DisplayAlert("提示", "无法从相册选择图片", "确定");
                            tcs.SetResult(true);
                            return;
                        }

                        var fileChoose = await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions()
                        {
                            PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
                            ModalPresentationStyle = Plugin.Media.Abstractions.MediaPickerModalPresentationStyle.FullScreen,
                        });

                        // A null result means the picker closed without a choice.
                        if (fileChoose == null)
                        {
                            tcs.SetResult(true);
                            return;
                        }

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

            // Reached after a capture, a pick, a dismissed sheet or a swallowed exception; early
            // returns skip it. Visibility follows whether any preview exists, so an earlier image
            // stays shown when the sheet is dismissed.
            PreviewImgVisible = PreviewImage != null;
            tcs.SetResult(true);
        });

        /// <summary>
        /// Resets the preview and empties the attachment list, then forces a garbage collection
        /// once the image source is dropped.
        /// </summary>
        public ICommand ClearImageCommand => new Command(() =>
        {
            PreviewImage = null;
            PreviewImgVisible = false;
            _feedbackImages.Clear();
            GC.Collect();
        });

        /// <summary>
        /// Replaces rather than appends, so a new capture or pick discards the earlier one and
        /// feedback carries at most one image.
        /// </summary>
        void SetSelectedImage(string fileName)
        {
            _feedbackImages.Clear();
            _feedbackImages.Add(fileName);
        }

        /// <summary>
        /// Backing fields for the four cache-category flags; all start unselected.
        /// </summary>
        private bool eBookSelect = false;
        private bool workbookSelect = false;
        private bool cDSelect = false;
        private bool screenShotSelect = false;
    }
}
