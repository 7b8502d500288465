/*
 * Manages a school team's teacher roster. It loads the team name and members from
 * "teacher/man_team" with op 0. It finds a teacher by phone number, typed or scanned, through
 * "teacher/search", and after confirmation adds them through "teacher/add". Selected members are
 * removed through "teacher/remove", and the team is renamed through man_team with op 1. The search
 * result is held in TeacherName, TeacherID, HeadImage and CanSave, so saving depends on a prior
 * successful search; add and remove both reload TeacherInfos and set isChanged, which is returned
 * to the caller on close.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The bool result this view model hands back when it closes is isChanged, telling the caller
    /// whether the roster was modified.
    /// </summary>
    public class SuperTeacherManageViewModel : NavigateViewModelResultBase<bool>
    {
        /// <summary>
        /// Team name as it was when the roster was last loaded; ConfirmCommand compares the edited
        /// SchoolName against it to skip a rename request when nothing changed.
        /// </summary>
        private string _oldSchoolName;
        /// <summary>
        /// Becomes true after a successful add or remove and is passed to Close by ClosedCommand.
        /// </summary>
        private bool isChanged;
        private List<TeacherInfo> _teacherInfos;
        public List<TeacherInfo> TeacherInfos
        {
            get
            {
                return _teacherInfos;
            }
            set
            {

                // List equality is by reference, so assigning the same instance raises nothing,
                // while any newly built list always raises the change notification.
                if (object.Equals(TeacherInfos, value))
                {
                    return;
                }
                _teacherInfos = value;
                RaisePropertyChanged(UniqueName.TeacherInfos);
            }
        }

        string _schoolname;
        public string SchoolName
        {
            get
            {
                return _schoolname;
            }
            set
            {
                if (string.Equals(_schoolname, value, StringComparison.Ordinal))
                {
                    return;
                }
                _schoolname = value;
                RaisePropertyChanged(UniqueName.SchoolName);
            }
        }

        string _teacherName;
        public string TeacherName
        {
            get
            {
                return _teacherName;
            }
            set
            {
                if (string.Equals(_teacherName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _teacherName = value;
                RaisePropertyChanged(UniqueName.TeacherName);
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null so SearchCommand can call Trim on it before
        /// the user has typed anything.
        /// </summary>
        string _teacherTelephone = string.Empty;
        public string TeacherTelephone
        {
            get
            {
                return _teacherTelephone;
            }
            set
            {
                if (string.Equals(_teacherTelephone, value, StringComparison.Ordinal))
                {
                    return;
                }
                _teacherTelephone = value;
                RaisePropertyChanged(UniqueName.TeacherTelephone);
            }
        }

        string _teacherID;
        public string TeacherID
        {
            get
            {
                return _teacherID;
            }
            set
            {
                if (string.Equals(_teacherID, value, StringComparison.Ordinal))
                {
                    return;
                }
                _teacherID = value;
                RaisePropertyChanged(UniqueName.TeacherID);
            }
        }

        string _headImage;
        public string HeadImage
        {
            get
            {
                return _headImage;
            }
            set
            {
                if (string.Equals(_headImage, value, StringComparison.Ordinal))
                {
                    return;
                }
                _headImage = value;
                RaisePropertyChanged(UniqueName.HeadImage);
            }
        }

        bool _isLoading;
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                if (_isLoading == value)
                {
                    return;
                }
                _isLoading = value;
                RaisePropertyChanged(UniqueName.IsLoading);
            }
        }

        /// <summary>
        /// Turns true once a search has filled in a teacher, and ClearData turns it back to false.
        /// </summary>
        bool _canSave;
        public bool CanSave
        {
            get
            {
                return _canSave;
            }
            set
            {
                if (_canSave == value)
                {
                    return;
                }
                _canSave = value;
                RaisePropertyChanged(UniqueName.CanSave);
            }
        }

        public SuperTeacherManageViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        public override Task Initialize()
        {
            // LoadDataInfo is async void, so it is not awaited and base initialization continues
            // while the roster is still loading.
            LoadDataInfo();
            return base.Initialize();
        }



        /// <summary>
        /// Shows the loading state while the roster is fetched and parsed on a thread-pool thread,
        /// then assigns the resulting list, which is never null, to TeacherInfos.
        /// </summary>
        public async void LoadDataInfo()
        {
            IsLoading = true;
            // Empties the current list in place before the new one replaces it.
            TeacherInfos?.Clear();
            TeacherInfos = await Task.Run(() =>
            {
                List<TeacherInfo> teacherInfos = null;
                // Blocking on Result here ties up only the thread-pool thread created by Task.Run,
                // not the UI thread.
                var result = RestService.SendRequest(new Dictionary<string, string>() { { "op", "0" } },
                                        "teacher",
                                        "man_team",
                                        false).Result;
                if (result.Code == RequestResultCode.Success)
                {

                    // Template giving DeserializeAnonymousType the expected JSON shape: a team
                    // object with an id and a name, plus a list of teachers.
                    var definition = new
                    {
                        team = new { team_id = 0, team_name = string.Empty },
                        list = new System.Collections.ObjectModel.ObservableCollection<TeacherInfo>()
                    };
                    definition = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), definition);
                    if (definition == null)
                    {
                        teacherInfos = new List<TeacherInfo>();
                    }
                    else
                    {
                        SchoolName = definition.team.team_name;
                        // Remembers the loaded name as the baseline ConfirmCommand uses to detect
                        // an edit.
                        _oldSchoolName = SchoolName;
                        // Sorts by Points descending with ties broken by Id ascending; for
                        // example, (id 3, 5 points), (id 1, 5 points) and (id 2, 8 points) come
                        // out as ids 2, 1, 3.
                        teacherInfos = new List<TeacherInfo>(from x in definition.list orderby x.Points descending, x.Id ascending select x);
                    }
                }
                else
                {
                    teacherInfos = new List<TeacherInfo>();
                    // The alert is dispatched to the main thread because this code runs on a
                    // background thread; an empty list is still returned.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    });
                }
                return teacherInfos;
            });
            // Reached only after the background work completes, whichever branch it took.
            IsLoading = false;
        }

        public ICommand ClosedCommand
        {
            get
            {
                // The second lambda parameter is completed with true to signal the command has
                // finished.
                return new FreshAwaitCommand(async (a, b) =>
                {

                    // Returns isChanged to whoever opened this screen.
                    await Close(isChanged);
                    GC.Collect();
                    b.SetResult(true);
                });
            }
        }

        public ICommand ScanCommand
        {
            get
            {
                return new FreshAwaitCommand(async (args, tcs) =>
                {
                    var result = await NavigationService.Navigate<CodeScanPopupViewModel, QRCodeType, CodeScanResult>(QRCodeType.UserAccount);
                    // A missing result or empty scanned content leaves the phone field and search
                    // state untouched.
                    if (result != null && !string.IsNullOrEmpty(result.CodeContent))
                    {
                        TeacherTelephone = result.CodeContent;
                        // A scanned account is placed in the phone field and then goes through the
                        // same search path as a typed number.
                        SearchCommand.Execute(null);
                    }
                    tcs.SetResult(true);
                });
            }
        }

        public Command SearchCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Cleared up front so that an invalid or failed search leaves no teacher
                        // id that SaveButtonClickedCommand could add.
                        TeacherID = string.Empty;
                        // The trimmed value is used only for the empty check and validation, while
                        // the request below sends TeacherTelephone as it stands.
                        var mobile = TeacherTelephone.Trim();
                        // An empty or whitespace-only phone number does nothing at all.
                        if (!string.IsNullOrEmpty(mobile))
                        {
                            if (!CommonConstant.CheckMobilephone(mobile))
                            {
                                await DisplayAlert("", "请输入正确的手机号！", "确定");
                                return;
                            }
                            var request = new Dictionary<string, string>() { { "account", TeacherTelephone } };

                            var result = await RestService.SendRequest(request,

                            "teacher",
                            "search",
                            false);


                            if (result.Code == RequestResultCode.Success)
                            {
                                var definition = new { head_url = "", name = "", id = "", type = "" };
                                definition = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), definition);
                                if (definition != null)
                                {
                                    // Falls back to the bundled default avatar image when the
                                    // server returns no head image URL.
                                    HeadImage = string.IsNullOrEmpty(definition.head_url) ? "default_avatar.png" : definition.head_url;
                                    TeacherName = definition.name;
                                    TeacherID = definition.id;
                                    CanSave = true;
                                    var person = new PersonInfo();
                                    person.Avatar = HeadImage;
                                    person.Name = TeacherName;
                                    // Asks the user to confirm adding the found teacher; only a
                                    // positive answer of type Add goes on to save, anything else
                                    // wipes the search result.
                                    var btResult = await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.Add, new List<object>() { "确认添加老师", person }));
                                    if (btResult.Result && btResult.Type == SuperTipType.Add)
                                    {
                                        SaveButtonClickedCommand.Execute(null);
                                    }
                                    else
                                    {
                                        ClearData();
                                    }

                                }
                            }
                            else
                            {
                                // On a failed search the server's message is shown and any earlier
                                // result is cleared.
                                await DisplayAlert("", result.Data.ToString(), "确定");
                                ClearData();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are only written to debug output, so the user sees no error.
                        System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                    }

                });
            }
        }

        /// <summary>
        /// Resets the search result fields and disables saving; the phone input itself is kept.
        /// </summary>
        void ClearData()
        {
            TeacherName = string.Empty;
            TeacherID = string.Empty;
            HeadImage = string.Empty;
            CanSave = false;
        }

        public Command SaveButtonClickedCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Without a TeacherID from a successful search the command does nothing.
                        if (!string.IsNullOrEmpty(TeacherID))
                        {
                            var result = await RestService.SendRequest(new Dictionary<string, string>() { { "tid", TeacherID } },
                                                "teacher",
                                                "add",
                                                false);

                            if (result.Code == RequestResultCode.Success)
                            {
                                // The reload is not awaited, so the list refreshes while the
                                // success prompt is being shown.
                                LoadDataInfo();
                                var person = new PersonInfo();
                                person.Avatar = HeadImage;
                                person.Name = TeacherName;
                                await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.AddResult, new List<object>() { "添加成功", person }));
                                // Set only after the success prompt has been dismissed, then the
                                // phone field and search result are cleared for the next entry.
                                isChanged = true;
                                TeacherTelephone = string.Empty;
                                ClearData();
                            }
                            else
                            {
                                await DisplayAlert("", result.Data.ToString(), "确定");
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                    }
                });
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    // Builds a comma-separated id list from selected rows; selecting ids 4 and 9
                    // gives "4,9,", which TrimEnd turns into "4,9".
                    string _ids = "";
                    foreach (var item in TeacherInfos)
                    {
                        if (item.IsSelected)
                        {
                            _ids += item.Id + ",";
                        }
                    }
                    _ids = _ids.TrimEnd(new char[] { ',' });
                    // No selection means no prompt and no request, only an error alert.
                    if (_ids == "")
                    {
                        await DisplayAlert("错误", "没选中任何老师", "确定");
                        return;
                    }

                    var list = TeacherInfos.Where((x) => x.IsSelected);
                    // The user must confirm in the delete prompt before any request is sent.
                    var result = await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.Delete, "是否删除所选老师"));
                    if (result.Result && list != null)
                    {
                        var r = await RestService.SendRequest(new Dictionary<string, string>() { { "tid", _ids } },
                                                "teacher",
                                                "remove",
                                                false);

                        if (r.Code == RequestResultCode.Success)
                        {
                            isChanged = true;
                            LoadDataInfo();
                            await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.DeleteResult, "操作成功"));
                            // Each removed id is announced separately so open sessions for that
                            // teacher can react, followed by a single class-list change event.
                            foreach (var s in _ids.Split(new char[] { ',' }))
                            {
                                GlobalData.Current.RaiseSessionRemoved(s);
                            }
                            GlobalData.Current.RaiseClassListChanged(0, false);

                        }
                        else
                        {
                            // On failure the server's message is shown in the same result prompt
                            // used for success.
                            await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.DeleteResult, r.Data.ToString()));
                        }

                    }
                });
            }
        }


        public ICommand ConfirmCommand
        {

            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                {
                    // Rejects an empty name or one that fails CheckName, still completing the
                    // command so it can run again.
                    if (string.IsNullOrEmpty(SchoolName) || !CommonConstant.CheckName(SchoolName))
                    {
                        await DisplayAlert("", "请输入正确的学校名", "确定");
                        b.SetResult(true);
                        return;
                    }
                    // String.Equals here is ordinal and case-sensitive, so changing only letter
                    // case still counts as a rename.
                    if (SchoolName.Equals(_oldSchoolName))
                    {
                        b.SetResult(true);
                        return;
                    }
                    var r = await RestService.SendRequest(new Dictionary<string, string>() { { "op", "1" }, { "name", SchoolName } },
                                "teacher",
                                "man_team",
                                false);
                    // Only a failed rename is reported; a successful one completes silently.
                    if (r.Code != RequestResultCode.Success)
                    {
                        await DisplayAlert("", r.Data.ToString(), "确定");
                    }
                    b.SetResult(true);
                });
            }
        }

        public Command SelectedTeacherCommand
        {
            get
            {
                // Flips IsSelected on the tapped TeacherInfo; DeleteCommand later collects the
                // rows whose flag is set.
                return new Command(obj =>
                {
                    var teacher = obj as TeacherInfo;
                    if (teacher.IsSelected)
                    {
                        teacher.IsSelected = false;
                    }
                    else
                    {
                        teacher.IsSelected = true;
                    }
                });
            }
        }

    }
}
