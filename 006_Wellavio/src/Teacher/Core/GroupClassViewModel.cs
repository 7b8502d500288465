/*
 * Shows one class and its students. Prepare takes the class id and an edit flag, and Initialize
 * starts two independent loads that fill ClassInfo and StudentList from the class/info endpoint;
 * the commands then act on those loaded values. CanEdit picks the role sent with each load and
 * gates student removal, hinting, tapping and the trailing add entry. The private _isDoCommand
 * flag keeps DeleteCommand and RingCommand from overlapping. BackCommand gives the caller a
 * ClassEditInfo with the class id, points, name and the student count noted while loading, or null
 * when editing is off.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Wellavio.Shared.Core.CommandExtension;

namespace Wellavio.Teacher.Core
{
    public class DetailedClassViewModel : NavigateViewModelBase<object, ClassEditInfo?>, Wellavio.Shared.Interface.ISessionClosedCallback
    {
        /// <summary>
        /// Set in Prepare; the two loads send it as cid, while later commands use ClassInfo.Id
        /// instead.
        /// </summary>
        private int _classId;
        /// <summary>
        /// Collects the result BackCommand returns: StudentCount is written after each student
        /// load, and the id, points and name are copied from ClassInfo just before closing.
        /// </summary>
        private ClassEditInfo _editInfo;
        /// <summary>
        /// A busy flag shared by DeleteCommand and RingCommand, so a second removal or hint is
        /// ignored while one is awaiting; ItemTappedCommand also ignores taps while it is set.
        /// Changing it re-raises RingCommand so bindings fetch a freshly built command.
        /// </summary>
        private bool _isDoCommand
        {
            get => isDoCommand;
            set
            {
                if (isDoCommand == value)
                {
                    return;
                }

                isDoCommand = value;

                RaisePropertyChanged(() => RingCommand);
                RaisePropertyChanged(() => _isDoCommand);
            }
        }

        public ClassDetail ClassInfo
        {
            get => classInfo;
            set
            {
                if (Equals(classInfo, value))
                {
                    return;
                }

                classInfo = value;

                // Commands here are built anew on each read and check ClassInfo, so re-raising
                // ClassMessageCommand makes bindings read it again once class data arrives.
                RaisePropertyChanged(() => ClassMessageCommand);
                RaisePropertyChanged(() => ClassInfo);
            }
        }

        public ObservableCollection<StudentInfo> StudentList
        {
            get => studentList;
            set
            {
                if (Equals(StudentList, value))
                {
                    return;
                }

                studentList = value;

                RaisePropertyChanged(() => StudentList);
            }
        }

        public StudentInfo LastTappedStudent
        {
            get => lastTappedStudent;
            set
            {
                if (Equals(lastTappedStudent, value))
                {
                    return;
                }

                lastTappedStudent = value;

                RaisePropertyChanged(() => LastTappedStudent);
            }
        }

        public bool CanEdit
        {
            get => canEdit;
            set
            {
                if (canEdit == value)
                {
                    return;
                }

                canEdit = value;

                // RingCommand is re-raised so bindings pick up a newly built command after the
                // edit mode changes.
                RaisePropertyChanged(() => RingCommand);
                RaisePropertyChanged(() => CanEdit);
            }
        }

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

        bool isDoCommand, canEdit = true, isLoading;
        ClassDetail classInfo;
        ObservableCollection<StudentInfo> studentList;
        StudentInfo lastTappedStudent;

        public DetailedClassViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// An int parameter means an editable class. Otherwise a two-element list is expected with
        /// the id first and the edit flag second; for example, new List&lt;object&gt; { 12, false }
        /// gives class 12 in read-only mode.
        /// </summary>
        public override void Prepare(object parameter)
        {
            if (parameter is int a)
            {
                _classId = Convert.ToInt32(a);
                CanEdit = true;
            }
            else
            {
                var list = parameter as List<object>;
                _classId = Convert.ToInt32(list[0]);
                CanEdit = Convert.ToBoolean(list[1]);
            }
        }

        /// <summary>
        /// Both loads start without being awaited, so Initialize returns while the requests are
        /// still running, and the loads may finish in either order, each setting IsLoading on its
        /// own.
        /// </summary>
        public override Task Initialize()
        {
            LoadClassInfo();
            LoadStudentList();

            return base.Initialize();
        }

        private async void LoadClassInfo()
        {
            IsLoading = true;

            // The request is waited on with .Result inside Task.Run, so the blocking wait happens
            // on a pool thread rather than the UI thread.
            ClassInfo = await Task.Run(() =>
            {
                // With CanEdit, the role sent is the fixed value 4; otherwise it is the logged-in
                // user's role type as an integer.
                var result = RestService.SendRequest(new Dictionary<string, string> { { "op", "1" }, { "cid", _classId.ToString() },
                    { "role", CanEdit ? "4" : ((int)LoginInfo.RoleType).ToString() } }, "class", "info").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    return JsonConvert.DeserializeObject<ClassDetail>(result.Data.ToString());
                }
                else
                {
                    // The alert is marshalled to the main thread because this lambda runs on a
                    // pool thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    });

                    // On failure, a ClassDetail holding only the id is returned, so ClassInfo is
                    // non-null and the commands that check it stay usable.
                    return new ClassDetail
                    {
                        Id = _classId,
                    };
                }
            });

            IsLoading = false;
        }

        private async void LoadStudentList()
        {
            IsLoading = true;

            StudentList = await Task.Run(() =>
            {
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    { "op", "2" },
                    { "cid", _classId.ToString() },
                    { "role", CanEdit ? "4" : ((int)LoginInfo.RoleType).ToString() }
                }, "class", "info").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    var list = JsonConvert.DeserializeObject<List<StudentInfo>>(result.Data.ToString());
                    // A null deserialized list is treated as empty.
                    if (list == null) list = new List<StudentInfo>();
                    // Students are ordered by points, highest first, with ties ordered by Id. For
                    // example, points 10 id "3", points 10 id "1" and points 5 id "2" come out as
                    // 1, 3, 2.
                    return new ObservableCollection<StudentInfo>(list.OrderByDescending(x => x.Points).ThenBy((x => x.Id)));
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    });

                    return new ObservableCollection<StudentInfo>();
                }
            });

            // 标记班级学生数量
            _editInfo.StudentCount = StudentList.Count;

            // The add entry is appended only after the count is taken, so StudentCount covers real
            // students only; read-only views get no add entry.
            if (CanEdit)
            {
                StudentList.Add(new StudentInfo { IsAdd = true });
            }

            IsLoading = false;
        }

        /// <summary>
        /// Called through the callback that ClassMessageCommand passes when starting a team
        /// session; it hands the account to GlobalData's read-message event with false.
        /// </summary>
        public void OnSessionClosed(string account)
        {
            GlobalData.Current.RaiseReadMessage(account, false);
        }

        public void OnCommentComplete(string account, string comment)
        {

        }

        public ICommand BackCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // While a load is running or before ClassInfo exists, a back press does nothing but
            // still completes the command.
            if (!IsLoading && ClassInfo != null)
            {
                // Only editable views report changes back; read-only views close with null.
                if (CanEdit)
                {
                    _editInfo.ClassId = ClassInfo.Id;
                    _editInfo.ClassPoints = ClassInfo.Points;
                    _editInfo.ClassName = ClassInfo.ClassName;

                    await Close(_editInfo);
                }
                else
                {
                    await Close(null);
                }
            }
            b.SetResult(true);
        });

        public ICommand SendHomeworkCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            // Closes immediately with a fixed result (ClassId -1, points 0 and an empty name)
            // rather than the loaded class data.
            var editInfo = new ClassEditInfo
            {
                ClassId = -1,
                ClassPoints = 0,
                ClassName = string.Empty
            };
            await Close(editInfo);
            tcs.SetResult(true);
        });

        public ICommand ItemTappedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            // Taps are ignored until ClassInfo loads, while a delete or hint is in progress, or
            // when editing is off.
            if (item is Syncfusion.ListView.XForms.ItemTappedEventArgs args && ClassInfo != null && args != null && !_isDoCommand && CanEdit)
            {
                if (args.ItemData is StudentInfo info)
                {
                    // A real student opens its details with the class id first and the student
                    // second. The trailing add entry opens AddStudentViewModel instead, and a true
                    // result reloads the list, which also re-adds the add entry.
                    if (!info.IsAdd)
                    {
                        var list = new List<object>
                        {
                            ClassInfo.Id,
                            info
                        };
                        await NavigationService.Navigate<StudentInformationViewModel, List<object>>(list);
                    }
                    else
                    {
                        var result = await NavigationService.Navigate<AddStudentViewModel, ClassDetail, bool>(ClassInfo);
                        if (result)
                        {
                            LoadStudentList();
                        }
                    }
                }
            }

            tcs.SetResult(true);
        });

        /// <summary>
        /// This is a plain Command rather than a FreshAwaitCommand, so overlap is blocked only by
        /// _isDoCommand. The flag is reset on every path after it is set, including a cancelled
        /// prompt.
        /// </summary>
        public ICommand DeleteCommand => new Command<StudentInfo>(async (info) =>
        {
            if (_isDoCommand || !CanEdit)
            {
                return;
            }
            _isDoCommand = true;

            var isConfirmed = await DisplayAlert("提示", "您确定要从班级中移除该同学？删除后再次加入班级需要重新开卡", "确定", "取消");

            if (isConfirmed && info != null)
            {
                var result = await RestService.SendRequest(new Dictionary<string, string>
                {
                    { "uid", info.Id },
                    { "ope", "0" },
                    { "cid", ClassInfo.Id.ToString() }
                }, "class", "man_student");

                if (result.Code == RequestResultCode.Success)
                {
                    // The student leaves the local list only after the server confirms, and
                    // GlobalData then raises its session-removed event for that student id.
                    StudentList.Remove(info);

                    GlobalData.Current.RaiseSessionRemoved(info.Id);
                }
                else
                {
                    await DisplayAlert("", result.Data.ToString(), "确定");
                }
            }

            _isDoCommand = false;
        });

        /// <summary>
        /// The guard runs when the command executes, but the flag is set only inside the
        /// main-thread callback, so the request and all flag changes after the guard happen on the
        /// main thread.
        /// </summary>
        public ICommand RingCommand => new Command<StudentInfo>((info) =>
        {
            if (_isDoCommand || !CanEdit)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(async () => 
            {
                _isDoCommand = true;

                // This early return clears _isDoCommand before leaving.
                if (!info.Hintable)
                {
                    _isDoCommand = false;
                    return;
                }
                var result = await RestService.SendRequest(new Dictionary<string, string> 
                {
                    { "uid", info.Id },
                    { "cid", ClassInfo.Id.ToString() }
                }, "class", "hint_student");

                if (result.Code == RequestResultCode.Success)
                {
                    if (Settings.SoundSwitch)
                    {
                        DependencyService.Get<Wellavio.Shared.Interface.ISoundManager>().PlaySound("hint.mp3");
                    }

                    // After a successful hint, the student is marked not hintable, and the 500 ms
                    // delay keeps _isDoCommand set a little longer so another hint cannot start
                    // right away.
                    info.Hintable = false;
                    await Task.Delay(500);
                }
                else
                {
                    await DisplayAlert("", result.Data.ToString(), "确定");
                }

                _isDoCommand = false;
            });
        });

        public ICommand StudentTransferCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (!CanEdit && ClassInfo != null)
            {
                // Runs only when CanEdit is false. The class id and the command parameter are
                // passed as a two-item array, and only a result of exactly true reloads the
                // students.
                var result = await NavigationService.Navigate<TransferStudentViewModel, object[], bool?>(new object[]{
                ClassInfo.Id, obj
            });
                if (result == true)
                {
                    LoadStudentList();
                }
            }

            tcs.SetResult(true);
        });

        public ICommand ClassMessageCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            if (ClassInfo != null)
            {
                // Not async: it starts a team session for the class's ImId and passes this view
                // model as the session-closed callback that OnSessionClosed implements.
                DependencyService.Get<Wellavio.Shared.Interface.IMessagingManager>().StartTeamSession(ClassInfo.ImId, null, this);
            }
            tcs.SetResult(true);
        });

        public ICommand TransferClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (ClassInfo != null)
            {
                await NavigationService.Navigate<TransferClassViewModel, int>(ClassInfo.Id);
            }

            tcs.SetResult(true);
        });

        public ICommand DeleteClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var result = await NavigationService.Navigate<PromptConfirmViewModel, PromptPageData, PromptPageData>(new PromptPageData(TipType.Delete));
            // The request is sent only when the prompt returns a confirmed result of the Delete
            // type; on success, the server's data is appended to the notice.
            if (result.Result && result.Type == TipType.Delete)
            {
                var requestResult = await RestService.SendRequest(new Dictionary<string, string>
                {
                    { "cid", ClassInfo.Id.ToString() }
                }, "class", "delete");

                if (requestResult.Code == RequestResultCode.Success)
                {
                    await DisplayAlert("提示", $"班级删除申请提交成功，请等待教务长处理{requestResult.Data.ToString()}", "确定");
                }
                else
                {
                    await DisplayAlert("错误", requestResult.Data.ToString(), "确定");
                }
            }

            tcs.SetResult(true);
        });

        public ICommand UpgradeClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // The next course is the one with the same TypeId and an Order one higher. For
            // example, a course with Order 2 and TypeId 1 leads to Order 3 with TypeId 1; when
            // none exists, a toast reports the top level. If the current course isn't in
            // CourseList, nothing happens.
            var curCourse = HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == ClassInfo.CourseId);
            if (curCourse != null)
            {
                var nextCourse = HomeworkCourse.CourseList.FirstOrDefault(x => x.Order == curCourse.Order + 1 && curCourse.TypeId == x.TypeId);
                if (nextCourse != null)
                {
                    // The prompt receives the class name, the current course name and the next
                    // course name, in that order.
                    var result = await NavigationService.Navigate<PromptConfirmViewModel, PromptPageData, PromptPageData>(new PromptPageData(TipType.Upgrade, new[] { ClassInfo.ClassName, curCourse.CourseName, nextCourse.CourseName }));
                    if (result.Result && result.Type == TipType.Upgrade)
                    {
                        var requestResult = await RestService.SendRequest(new Dictionary<string, string>
                        {
                            { "cid", ClassInfo.Id.ToString() }
                        }, "class", "upgrade");

                        if (requestResult.Code == RequestResultCode.Success)
                        {
                            await DisplayAlert("提示", $"班级升级申请提交成功，请等待教务长处理", "确定");
                        }
                        else
                        {
                            await DisplayAlert("提示", requestResult.Data.ToString(), "确定");
                        }
                    }
                }
                else
                {
                    ToastManager.ShowError("当前课程已经达到最高级别");
                }
            }

            tcs.SetResult(true);
        });

        public ICommand RenameClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (ClassInfo != null)
            {
                var name = await NavigationService.Navigate<SetClassInfoViewModel, ClassDetail, string>(ClassInfo);
                // A null or empty name from the rename page leaves ClassInfo unchanged. A new name
                // is written into ClassInfo, so the next BackCommand returns it.
                if (!string.IsNullOrEmpty(name))
                {
                    ClassInfo.ClassName = name;
                }
            }

            tcs.SetResult(true);
        });

        public ICommand BatchSubscribeCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (StudentList != null)
            {
                // The add entry is filtered out, so a list holding only that entry counts as empty
                // and shows an alert instead of navigating.
                if (StudentList.Any(x => !x.IsAdd))
                {
                    // The list passes the students first, as a lazy Where query, and the class id
                    // second.
                    var list = new List<object>
                {
                    StudentList.Where(x => !x.IsAdd),
                    ClassInfo.Id
                };
                    await NavigationService.Navigate<BatchSubscribeViewModel, List<object>>(list);
                }
                else
                {
                    await DisplayAlert("提示", "班级中没有任何学生，无法订阅", "确定");
                }
            }

            tcs.SetResult(true);
        });

        public ICommand HistoryRecordCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            // IsLoading stays true while the history page is awaited, which also makes BackCommand
            // do nothing until navigation returns.
            IsLoading = true;

            if (ClassInfo != null)
            {
                await NavigationService.Navigate<HistoryRecordViewModel, int[]>(new int[] { ClassInfo.Id, ClassInfo.CourseId });
            }

            tcs.SetResult(true);

            IsLoading = false;
        });

        public ICommand ReportCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (ClassInfo != null)
            {
                await NavigationService.Navigate<SendRealReportViewModel, int>(ClassInfo.Id);
            }

            tcs.SetResult(true);
        });

        public ICommand MistakesCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (ClassInfo != null)
            {
                // The list holds true and then the class id.
                var list = new List<object>
                {
                    true, ClassInfo.Id
                };
                await NavigationService.Navigate<MistakeRecorderViewModel, List<object>>(list);
            }

            tcs.SetResult(true);
        });
    }
}
