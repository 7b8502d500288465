/*
 * Drives the screen where a super dean looks up a teacher by mobile number, either typed or read
 * from a scanned account QR code, then adds that teacher to the team. A successful search fills
 * TeacherName, TeacherID and HeadImage and sets CanSave. AddTeacherCommand then sends that same
 * TeacherID, so a search has to succeed before an add is useful. Both commands call back into the
 * page given to SetPageControl, so it must be set first. After an add, LoadDataInfo refreshes the
 * team list.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using MvvmCross.Navigation;
using System.Windows.Input;
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core;
using System.Collections.ObjectModel;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Wellavio.Teacher.Core.Models;

namespace Wellavio.Teacher.Core
{
    public class SuperDeanFirstLandingViewModel : NavigateViewModelBase<bool>
    {
        private bool _loginStatus;

        private SuperDeanFirstLandingPage _pageControl;
        public void SetPageControl(SuperDeanFirstLandingPage page)
        {
            _pageControl = page;
        }

        #region property
        private string _teacherPhone;//手机号

        public string TeacherPhone
        {
            get { return _teacherPhone; }
            set
            {
                // The ordinal equality check skips the assignment and the change notification when
                // the value is unchanged, so bindings are not refreshed for nothing. The other
                // string properties follow the same pattern.
                if (string.Equals(_teacherPhone, value, StringComparison.Ordinal))
                {
                    return;
                }
                _teacherPhone = value;
                RaisePropertyChanged(() => TeacherPhone);
            }
        }

        private List<TeacherInfo> _teacherInfos;//老师信息列表

        public List<TeacherInfo> TeacherInfos
        {
            get { return _teacherInfos; }
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a new
                // list notifies, but changing the current list in place, as LoadDataInfo's Clear
                // does, raises no property change.
                if (Equals(TeacherInfos, value))
                {
                    return;
                }
                _teacherInfos = value;
                RaisePropertyChanged(() => TeacherInfos);
            }
        }


        public SuperDeanFirstLandingViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        
        }

        private string _headImage;//教师头像

        public string HeadImage
        {
            get { return _headImage; }
            set
            {
                if (string.Equals(_headImage, value, StringComparison.Ordinal))
                {
                    return;
                }
                _headImage = value;
                RaisePropertyChanged(() => HeadImage);
            }
        }

        private string _teacherName;//教师姓名

        public string TeacherName
        {
            get { return _teacherName; }
            set
            {
                if (string.Equals(_teacherName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _teacherName = value;
                RaisePropertyChanged(() => TeacherName);
            }
        }

        private string _teacherID;//教师ID

        public string TeacherID
        {
            get { return _teacherID; }
            set
            {
                if (string.Equals(_teacherID, value, StringComparison.Ordinal))
                {
                    return;
                }
                _teacherID = value;
                RaisePropertyChanged(() => TeacherID);
            }
        }
        private bool _canSave;//是否可以保存
        public bool CanSave
        {
            get { return _canSave; }
            set
            {
                if (_canSave == value) { return; }
                _canSave = value;
                RaisePropertyChanged(() => CanSave);

            }
        }

        private int _detailsType;//详情类型 0-老师  1-家长
        public int DetailsType
        {
            get { return _detailsType; }
            set
            {
                if (_detailsType == value) { return; }
                _detailsType = value;
                RaisePropertyChanged(() => DetailsType);
            }
        }

        #endregion

        public override void Prepare(bool parameter)
        {
            _loginStatus = parameter;
        }

        public ICommand ScanTeacherCommand
        {
            get
            {
                // Opens the scan popup for an account code and waits for its result. A null result
                // or empty content leaves the phone field untouched and runs no search.
                return new FreshAwaitCommand(async (s, t) =>
                {
                    var data = await NavigationService.Navigate<CodeScanPopupViewModel, QRCodeType, CodeScanResult>(QRCodeType.UserAccount);
                    if (data != null && !string.IsNullOrEmpty(data.CodeContent))
                    {
                        TeacherPhone = data.CodeContent;
                        // Command wraps the async lambda as a void action, so Execute returns at
                        // the search's first await. Completion below is therefore signalled
                        // without waiting for the lookup to finish.
                        SearchCommand.Execute(null);
                    }
                    t.SetResult(true);
                });
            }
        }

        public Command SearchCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // The number is trimmed only for validation. An empty or whitespace-only entry
                    // returns silently, while a non-empty one that fails CheckMobilephone shows a
                    // toast.
                    var phone = TeacherPhone?.Trim();

                    if (string.IsNullOrEmpty(phone))
                    {
                        return;
                    }
                if (!CommonConstant.CheckMobilephone(phone))
                {
                    ToastManager.ShowError("请输入正确的手机号！");
                    return;
                }

                    var result = await RestService.SendRequest(new Dictionary<string, string>()
                {
                    { "account",TeacherPhone}
                }, "teacher", "search");

                    if (result.Code == RequestResultCode.Success)
                    {
                        // This template only tells DeserializeAnonymousType which shape to read
                        // from Data's JSON text: four string fields. The variable is then replaced
                        // by the parsed object.
                        var tempdata = new
                        {
                            id = "",
                            name = "",
                            head_url = "",
                            sex = ""
                        };

                        tempdata = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), tempdata);
                        if (tempdata != null)
                        {
                            HeadImage = string.IsNullOrEmpty(tempdata.head_url) ? "default_avatar.png" : tempdata.head_url;
                            TeacherName = tempdata.name;
                            TeacherID = tempdata.id;
                            CanSave = true;

                            // The page switches to the user info view only after the fields are
                            // filled and CanSave is true.
                            _pageControl.ToUserInfoPage();
                        }
                    }
                    else
                    {
                        ToastManager.ShowError(result.Data.ToString());
                    }
                });
            }
        }

        public ICommand AddTeacherCommand
        {
            get
            {
                return new FreshAwaitCommand(async (s, t) =>
                {
                    // Adds the teacher found by the last search, identified by TeacherID. After
                    // ClearData, that ID is an empty string.
                    var result = await RestService.SendRequest(new Dictionary<string, string>()
                {
                        { "tid", TeacherID }
                }, "teacher", "add");
                    if (result.Code == RequestResultCode.Success)
                    {
                        // LoadDataInfo is async void, so the list refresh starts here and keeps
                        // running while the page is told about the add.
                        LoadDataInfo();
                        _pageControl.AddTeacherTapped();
                    }
                    else
                    {
                        ToastManager.ShowError(result.Data.ToString());
                    }
                    t.SetResult(true);
                });
            }
        }

        public ICommand ToMainPageCommand
        {
            get
            {
                return new FreshAwaitCommand((s, t) =>
                {
                    // LoadMainPage is queued to the UI thread, so completion is signalled right
                    // after queueing, not after the main page has loaded.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        (MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.ViewModels.IMvxAppStart>() as AppStart).LoadMainPage();
                    });
                    t.SetResult(true);
                });
            }
        }


        public void ClearData()
        {
            TeacherName = string.Empty;
            TeacherID = string.Empty;
            HeadImage = string.Empty;
            CanSave = false;
            TeacherPhone = string.Empty;
        }

        /// <summary>
        /// Fetches the team list (op 0 on teacher/man_team) on a worker thread and assigns it to
        /// TeacherInfos. Because it is async void, callers cannot await it or catch its exceptions.
        /// </summary>
        public async void LoadDataInfo()
        {
            TeacherInfos?.Clear();

            // The request is waited on with .Result inside Task.Run, which keeps the blocking wait
            // off the UI thread. The assignment after the await resumes on the caller's context.
            TeacherInfos = await Task.Run(() =>
            {
                List<TeacherInfo> list = null;
                var ret = RestService.SendRequest(new Dictionary<string, string>()
                {
                    { "op","0"}
                }, "teacher", "man_team").Result;

                if (ret.Code == RequestResultCode.Success)
                {
                    var _data = new
                    {
                        code = 0,
                        list = new ObservableCollection<TeacherInfo>()
                    };
                    _data = JsonConvert.DeserializeAnonymousType(ret.Data.ToString(), _data);
                    if (_data == null)
                    {
                        list = new List<TeacherInfo>();
                    }
                    else
                    {
                        // Sorts by Points from high to low, then by Id ascending to break ties.
                        // For example, (Points 5, Id 2), (5, 1) and (3, 0) come out as (5, 1), (5,
                        // 2), (3, 0).
                        list = _data.list
                            .OrderByDescending(x => x.Points)
                            .ThenBy(x => x.Id).ToList();
                    }
                }
                else
                {
                    // On a failure code the list becomes empty rather than null. The error text is
                    // shown in an alert marshalled to the UI thread, because this code runs on a
                    // worker thread.
                    list = new List<TeacherInfo>();
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("错误", ret.Data.ToString(), "确定");
                    });
                }
                return list;
            });


        }



    }
}
