/*
 * Drives the teacher's homework-assignment screen, which has three tabs (workbook, dictation and
 * class mistakes) held as sub view models indexed by the HOMEWORK_ORDER constants. Each time the
 * page becomes current, ChangedToCurrentPage checks the network and the selected class, creates a
 * fresh SendData and starts LoadData. LoadData enables or disables each tab from the local course
 * database and a server mistake request, fills the unit lists, picks the first enabled tab and
 * attaches the tabs to SendData. HomeworkType selects the visible tab, and the commands route to
 * the preview pages or the send page depending on the tab and what has been selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class HomeworkViewModel : NavigateTabbedChildViewModelBase
    {
        #region Property

        private string _message = string.Empty;

        public string Message
        {
            get => _message;
            set
            {
                if (string.Equals(_message, value, StringComparison.Ordinal))
                    return;
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        private bool _showMessage;

        public bool ShowMessage
        {
            get => _showMessage;
            set
            {
                if (_showMessage == value)
                    return;
                _showMessage = value;
                RaisePropertyChanged(() => ShowMessage);
            }
        }

        /// <summary>
        /// The three tabs are in HOMEWORK_ORDER order, and each TAG equals its list index, which
        /// LoadData relies on when it turns the first enabled tab into HomeworkType. Dictation's
        /// ListItems2 starts at _homeworkOptions[1] and is swapped by SubViewModel_PropertyChanged,
        /// while the mistake tab fills only its first column.
        /// </summary>
        private List<HomeworkPageSubViewModel> _SubViewModels = new List<HomeworkPageSubViewModel>()
        {
            new HomeworkPageSubViewModel()
            {
                TAG = 0,
                ColTitle1 = "单元",
                ColTitle2 = "内容",
                ListItems2 = _homeworkOptions[0]
            },
            new HomeworkPageSubViewModel()
            {
                TAG = 1,
                ColTitle1 = "单元",
                ColTitle2 = "内容",
                ListItems2 = _homeworkOptions[1]
            },
            new HomeworkPageSubViewModel()
            {
                TAG = 2,
                ColTitle1 = "巩固错题",
                ListItems1 = _homeworkOptions[3],
            }
        };

        public List<HomeworkPageSubViewModel> SubViewModels
        {
            get => _SubViewModels;
            set
            {
                if (Equals(SubViewModels, value))
                    return;
                _SubViewModels = value;
                // SelectedHomeworkVM is computed from this list, so it is announced together with
                // it.
                RaisePropertyChanged(() => SelectedHomeworkVM);
                RaisePropertyChanged(() => SubViewModels);
            }
        }
        private int _HomeworkType;
        public int HomeworkType
        {
            get => _HomeworkType;
            set
            {
                if (_HomeworkType == value)
                    return;
                _HomeworkType = value;
                RaisePropertyChanged(() => SelectedHomeworkVM);
                RaisePropertyChanged(() => HomeworkType);
            }
        }

        /// <summary>
        /// This indexes the list directly, so HomeworkType must stay between 0 and the list count
        /// minus one, or reading this throws.
        /// </summary>
        public HomeworkPageSubViewModel SelectedHomeworkVM => SubViewModels[HomeworkType];
        #endregion
        public HomeworkViewModel(IMvxNavigationService service) : base(service)
        {
            // Subscribes each initial tab so that a unit change on the dictation tab updates that
            // tab's content options.
            foreach (var item in SubViewModels)
            {
                item.PropertyChanged += SubViewModel_PropertyChanged;
            }
        }

        public override Task ChangedToCurrentPage()
        {
            // With no internet or no selected class, the page only shows a message and skips
            // loading, so the tabs and SendData keep their earlier state.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Message = "当前没有网络连接。";
                ShowMessage = true;
                return base.ChangedToCurrentPage();
            }
            if (ToClassViewModel.SelectedClass == null)
            {
                Message = "还没有班级可以布置练习哦~";
                ShowMessage = true;
                return base.ChangedToCurrentPage();
            }
            // A fresh SendData on each visit drops the previous visit's choices, and LoadData
            // later attaches the tabs to it and resets it.
            SendData.SendHomeworkData = new SendData();
          
            ShowMessage = false;
            // This is not awaited, because LoadData is async void, so the base call returns before
            // the tabs are filled.
            LoadData();
            return base.ChangedToCurrentPage();
        }

        public async void LoadData()
        {
            // LoadData is public, so it repeats the class check, and with no class selected it
            // leaves every tab untouched.
            if (ToClassViewModel.SelectedClass == null)
            {
                return;
            }
            var userCouses = await DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id);
            // The course is usable only if the logged-in user has been granted it and its local
            // workbook list is non-empty. Otherwise all three tabs are disabled with the same
            // reason.
            var grantedCourse = userCouses.Any(x => x.CourseId == ToClassViewModel.SelectedClass.CourseId);

            var list = await DbHelper.DB.GetCourseWorkbook(ToClassViewModel.SelectedClass.CourseId);
            if (list == null || list.Count == 0 || !grantedCourse)
            {
                var courseName = HomeworkCourse.GetCourse(ToClassViewModel.SelectedClass.CourseId).CourseName;
                var errorReason = $"该班级所学课程【{courseName}】资源还未下载，请到【班级-书库】页中下载后再来布置练习吧！";
                SubViewModels[HOMEWORK_ORDER_WORKBOOK].IsEnabled = false;
                SubViewModels[HOMEWORK_ORDER_WORKBOOK].ErrorMessage = errorReason;

                SubViewModels[HOMEWORK_ORDER_DICTATION].IsEnabled = false;
                SubViewModels[HOMEWORK_ORDER_DICTATION].ErrorMessage = errorReason;

                SubViewModels[HOMEWORK_ORDER_MISTAKE].IsEnabled = false;
                SubViewModels[HOMEWORK_ORDER_MISTAKE].ErrorMessage = errorReason;
            }
            else
            {
                SubViewModels[HOMEWORK_ORDER_WORKBOOK].IsEnabled = true;
                SubViewModels[HOMEWORK_ORDER_DICTATION].IsEnabled = true;

                // Asks the server about mistakes for this class and course. The mistake tab is
                // enabled whenever the request reports success, and otherwise it shows a
                // no-mistakes message.
                var result = await RestService.SendRequest(new Dictionary<string, string>
                {
                    { "class",ToClassViewModel.SelectedClass.Id.ToString()},
                    { "course", ToClassViewModel.SelectedClass.CourseId.ToString()},
                }, "homework", "mistake_count", false, null);

                var m = false;
                if (result.Code == RequestResultCode.Success)
                {
                    int.TryParse(result.Data.ToString(),out int count);m = true;
                }
                SubViewModels[HOMEWORK_ORDER_MISTAKE].IsEnabled = m;
                SubViewModels[HOMEWORK_ORDER_MISTAKE].ErrorMessage = m ? string.Empty : "当前班级暂时没有错题可供发送";

                // Rebuilds the unit lists for the class's course, keeping units whose HasWorkbook
                // flag is set for the workbook tab and those with HasDict set for the dictation
                // tab.
                SubViewModels[HOMEWORK_ORDER_WORKBOOK].ListItems1 = HomeworkCourse.UnitList.Where(x => x.CourseId == ToClassViewModel.SelectedClass.CourseId && x.HasWorkbook).Select(x => new KeyValueItem(x.Id, x.UnitName)).ToList();
                SubViewModels[HOMEWORK_ORDER_DICTATION].ListItems1 = HomeworkCourse.UnitList.Where(x => x.CourseId == ToClassViewModel.SelectedClass.CourseId && x.HasDict).Select(x => new KeyValueItem(x.Id, x.UnitName)).ToList();
            }
            // This is posted to the main thread, so it may run after the SendData lines below. It
            // picks the first enabled tab's TAG, or 0 when all tabs are disabled. For example,
            // with workbook disabled and dictation enabled, HomeworkType becomes 1.
            Device.BeginInvokeOnMainThread(() =>
            {
                var firstEnable = SubViewModels.FirstOrDefault(x => x.IsEnabled);
                HomeworkType = firstEnable == null ? 0 : firstEnable.TAG;
            });

            // Attaches each tab to its part of SendData before Reset is called.
            SendData.SendHomeworkData.Workbook.AttachData = SubViewModels[HOMEWORK_ORDER_WORKBOOK];
            SendData.SendHomeworkData.Dictation.AttachData = SubViewModels[HOMEWORK_ORDER_DICTATION];
            SendData.SendHomeworkData.Mistake.AttachData = SubViewModels[HOMEWORK_ORDER_MISTAKE];
            SendData.SendHomeworkData.Reset();
        }

        const int HOMEWORK_ORDER_WORKBOOK = 0;
        const int HOMEWORK_ORDER_DICTATION = 1;
        const int HOMEWORK_ORDER_MISTAKE = 2;
        /// <summary>
        /// 确认并到下一个type
        /// </summary>
        internal void ConfrimHomeworkAndToNext()
        {
            // Counts the tabs that are not yet selected. When every tab is already confirmed,
            // there is no tab to move to.
            var selectedCount = SubViewModels.Count(x => !x.IsSelected);
            if (selectedCount== 0)
            {
                return;
            }
            var current = -1;

            // Walks the tabs in a cycle, starting after the current one, and stops at the first
            // tab that is enabled and unconfirmed, or when it comes back to the current tab. For
            // example, with HomeworkType 2 it checks 0, then 1, then 2, and if 0 is disabled and 1
            // is unconfirmed it switches to 1.
            var next = (HomeworkType + 1);

            while (current != HomeworkType)
            {
                current = (next % 3);
                var subViewModel = SubViewModels[current];
                if (subViewModel.IsEnabled &&!subViewModel.IsSelected)
                {
                    SetHomeworkTypeCommand.Execute(current.ToString());
                    break;
                }

                next++;
            }

        }
        /// <summary>
        /// Compares the server's resource versions for the workbook tab's selected unit with the
        /// local record. It returns true when the local file or title version is lower, and null
        /// when the request fails or no local record exists. Otherwise it returns false, including
        /// when the server returns no entries. The workbook unit list must be non-empty with a
        /// valid SelectedIndex1, or the indexing throws.
        /// </summary>
        private async Task<bool?> CheckNeedUpdate()
        {
            var unitID = SubViewModels[HOMEWORK_ORDER_WORKBOOK].ListItems1[SubViewModels[HOMEWORK_ORDER_WORKBOOK].SelectedIndex1].Id;
            var result = await RestService.SendRequest(new Dictionary<string, string>
            {
                { "uid",unitID+"" }
            }, "homework", "workbook_res_ver", false, null);

            if (result.Code == RequestResultCode.Success)
            {
                var shape = new List<HomeworkWorkbookResource>();
                // The empty list serves only as a type template, and only the first server entry
                // and the first local row are compared.
                var serverContents = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), shape);
                if (serverContents != null && serverContents.Count > 0 && serverContents[0] != null)
                {
                    var serverContent = serverContents[0];
                    var locals = await DbHelper.DB.GetTableDataList<HomeworkWorkbookResource>(x => x.UnitId == unitID);
                    if (locals == null || locals.Count == 0)
                    {
                        return null;
                    }
                    var local = locals.First();
                    if (local.FileVersion < serverContent.FileVersion || local.TitleVersion < serverContent.TitleVersion)
                    {
                        return true;
                    }
                }
            }
            else
            {
                return null;
            }
            return false;
        }
        private void SubViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var subViewModel = sender as HomeworkPageSubViewModel;
            // On the dictation tab, choosing the first unit offers only the current-unit option.
            // Any other unit also offers the option that adds five system-chosen questions from
            // earlier units.
            if (e.PropertyName == "SelectedIndex1" && subViewModel.TAG == HOMEWORK_ORDER_DICTATION)
            {
                subViewModel.ListItems2 = subViewModel.SelectedIndex1 == 0 ? _homeworkOptions[1] : _homeworkOptions[2];
            }
        }
        /// <summary>
        /// The option lists by position are: 0 for workbook content, 1 and 2 for dictation content
        /// with the first or a later unit, and 3 for mistake selection. The _SubViewModels
        /// initializer reads this static array, which is already set before any instance exists.
        /// </summary>
        private static readonly List<KeyValueItem>[] _homeworkOptions =
        {
            new List<KeyValueItem>
            {
                new KeyValueItem(1,"单词习题"),
                new KeyValueItem(2,"语法习题"),
                new KeyValueItem(3,"全部"),
                new KeyValueItem(4,"自定义"),
            },
            new List<KeyValueItem>
            {
                new KeyValueItem(1,"当前单元")
            },
            new List<KeyValueItem>
            {
                new KeyValueItem(1,"当前单元"),
                new KeyValueItem(2,"之前单元系统选择5题")
            },
            new List<KeyValueItem>
            {
                new KeyValueItem(1,"班级错题自选"),
                new KeyValueItem(2,"班级错题系统选择5题")
            }
        };

        public System.Windows.Input.ICommand ExercisePreviewCommand
        {
            get
            {
                return new FreshAwaitCommand(async (item, tcs) =>
                {
                    // The mistake tab previews directly, while the other tabs first check for a
                    // newer workbook version. Only a definite true blocks the preview with an
                    // alert, so a failed check (null) still opens it. The check always reads the
                    // workbook tab's unit, even from the dictation tab.
                    if(HomeworkType == HOMEWORK_ORDER_MISTAKE)
                    {
                        await NavigationService.Navigate<MistakePreviewViewModel>();
                        tcs.SetResult(true);
                        return;
                    }
                    var check = await CheckNeedUpdate();
                    if (check != null && check == true)
                    {
                        await DisplayAlert("提示", "本单元内容有更新，请至【书库】更新后再预览题目。", "确定");
                    }
                    else
                    {
                        await NavigationService.Navigate<ExercisePreviewViewModel>();
                    }
                    
                    tcs.SetResult(true);

                });
            }
        }

        /// <summary>
        /// Parses the command parameter as the tab index, so a non-numeric parameter throws a
        /// FormatException.
        /// </summary>
        public ICommand SetHomeworkTypeCommand => new Command((obj) =>
        {
            HomeworkType = int.Parse(obj.ToString());
        });

        public ICommand SendToClassButtonCommand
        {
            get
            {
                return new FreshAwaitCommand(async (item, tcs) =>
                {
                    if (SubViewModels.Count(x => x.IsSelected) == 0)
                    {
                        await DisplayAlert("提示", "没有选择任何练习类型(至少需勾选一项的“确认并布置其他练习”)", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    switch (HomeworkType)
                    {
                        case HOMEWORK_ORDER_WORKBOOK:
                            {
                                // A confirmed workbook with content option 3 (the fourth entry of
                                // _homeworkOptions[0]) and no questions picked yet goes to the
                                // preview to pick them, instead of sending.
                                if (SubViewModels[HOMEWORK_ORDER_WORKBOOK].IsSelected
                                    && SubViewModels[HOMEWORK_ORDER_WORKBOOK].SelectedIndex2 == 3
                                    && SendData.SendHomeworkData.Workbook.data.Count == 0)
                                {
                                    await NavigationService.Navigate<ExercisePreviewViewModel>();
                                    tcs.SetResult(true);
                                    return;
                                }
                                break;
                            }
                        case HOMEWORK_ORDER_MISTAKE:
                            {
                                // On the mistake tab, a confirmed first option with no mistakes
                                // picked yet goes to the mistake preview first.
                                if (SubViewModels[HOMEWORK_ORDER_MISTAKE].IsSelected
                                    && SubViewModels[HOMEWORK_ORDER_MISTAKE].SelectedIndex1 == 0
                                    && SendData.SendHomeworkData.Mistake.data.Count == 0)
                                {
                                    await NavigationService.Navigate<MistakePreviewViewModel>();
                                    tcs.SetResult(true);
                                    return;
                                }
                                break;
                            }
                    }



                    // Every other case, including the dictation tab, goes straight to the send
                    // page.
                    await NavigationService.Navigate<SendToClassViewModel>();
                    tcs.SetResult(true);
                });
            }
        }

        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Opens the help page for the "t_homework" key in a popup web view.
                    await NavigationService.Navigate<PopupWebViewModel, PopupWebPageData>(new PopupWebPageData(PopupWebPageType.NormalWeb, false, CommonConstant.GetHelpUrl("t_homework")));
                    tcs.SetResult(true);

                });
            }
        }
    }
}
