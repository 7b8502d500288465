/*
 * Shows one class's details and its student list, loads both from REST endpoints on background
 * threads, and sends the teacher on to related screens. Prepare reads the class id and edit flag,
 * then Initialize starts LoadClassInfo and LoadStudentList without awaiting them. The two loaders
 * share _loadingCount, so IsLoading stays true until both finish. After class info arrives, the
 * code sets the static ClassName and the super flag, then starts the book download lookup. Other
 * screens can reload the student list through the static RefurbishClassList event, which this view
 * model subscribes to on construction and leaves on close or final destroy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 班级基本信息
    /// object接受的参数
    ///     int：班级编号；
    ///     List<object>：
    ///             班级编号
    ///             是否可以编辑班级信息
    /// 关闭视图返回值：
    ///     ClassEditInfo:
    ///         CLassID
    ///         ClassName
    ///         ClassPoints
    ///     或是null
    /// </summary>
    public class SuperClassInfoViewModel : NavigateViewModelBase<object, ClassEditInfo?>
    {
        /// <summary>
        /// Set after class info loads: true when the course in HomeworkCourse.CourseList whose Id
        /// matches ClassInfo.CourseId has TypeId 8, and false when no course matches. It picks the
        /// book content screen and is passed on to the student details screen.
        /// </summary>
        private bool _isSuper;
        /// <summary>
        /// 班级ID
        /// </summary>
        private int _classId;

        /// <summary>
        /// Holds the value returned when the view closes. StudentCount is refreshed on every list
        /// load, and id, points and name are filled in by ClosedCommand.
        /// </summary>
        private ClassEditInfo _editInfo;

        /// <summary>
        /// Static, so it is shared by every instance and holds the name from whichever class info
        /// load finished last.
        /// </summary>
        public static string? ClassName { get; set; }

        /// <summary>
        /// 刷新学生列表
        /// </summary>
        public static Action RefurbishClassList;

        private SuperClassDetail? _classInfo;
        private ObservableCollection<StudentInfo> _studentList;
        private bool _canEdit = true;
        private bool _isLoading;
        /// <summary>
        /// Number of loads still running. Each loader increments it before its request and
        /// decrements it afterwards, and IsLoading stays true while it is above zero. Example:
        /// Initialize starts two loads, giving 2; the first to finish leaves 1 and IsLoading stays
        /// true, and the second leaves 0 and clears it.
        /// </summary>
        private int _loadingCount;
        private LibraryItem? _currentLibraryItem;
        /// <summary>
        /// 班级信息
        /// </summary>
        public SuperClassDetail? ClassInfo
        {
            get { return _classInfo; }
            set
            {
                // Uses object equality, so assigning the instance already held raises no
                // notification.
                if (Equals(_classInfo, value))
                    return;
                _classInfo = value;
                RaisePropertyChanged(() => ClassInfo);
            }
        }

        /// <summary>
        /// 班级学生列表
        /// </summary>
        public ObservableCollection<StudentInfo> StudentList
        {
            get { return _studentList; }
            set
            {
                // Compares through the property getter against the current list, and the same
                // instance raises nothing.
                if (Equals(StudentList, value))
                    return;
                _studentList= value;
                RaisePropertyChanged(() => StudentList);
            }
        }

        /// <summary>
        /// 是否编辑
        /// </summary>
        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                if (_canEdit == value)
                    return;
                _canEdit = value;
                RaisePropertyChanged(() => CanEdit);
            }
        }

        /// <summary>
        /// 是否可以使用Loading
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        /// <summary>
        /// 超级班课书籍的下载情况
        /// </summary>
        public LibraryItem? CurrentLibraryItem
        {
            get { return _currentLibraryItem; }
            set
            {
                if (Equals(_currentLibraryItem, value))
                    return;
                _currentLibraryItem = value;
                RaisePropertyChanged(() => CurrentLibraryItem);
            }
        }

        /// <summary>
        /// class信息的viewmodel
        /// </summary>
        /// <param name="service"></param>
        public SuperClassInfoViewModel(IMvxNavigationService service) : base(service)
        {
            // Subscribes to the static event, so any code that invokes RefurbishClassList reloads
            // this screen's student list. The handler stays attached until the close command
            // or the destruction of the view removes it.
            RefurbishClassList += LoadStudentList;
        }

        /// <summary>
        /// An int parameter means editable mode. Otherwise the code expects a List&lt;object&gt;
        /// with the class id at index 0 and the edit flag at index 1. Example: [12, false] opens
        /// class 12 read-only.
        /// </summary>
        public override void Prepare(object parameter)
        {
            if (parameter is int)
            {
                _classId = Convert.ToInt32(parameter);
                CanEdit = true;
            }
            else
            {
                List<object> param = parameter as List<object>;
                _classId = Convert.ToInt32(param[0]);
                CanEdit = Convert.ToBoolean(param[1]);
            }
        }

        /// <summary>
        /// Both loaders are async void, so base.Initialize returns while their requests are still
        /// running, and IsLoading covers that gap.
        /// </summary>
        public override Task Initialize()
        {
            LoadClassInfo();
            LoadStudentList();
            return base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // The handler is removed only when the view is finishing, so a destroy that is not
            // final keeps this instance receiving refresh requests.
            if (viewFinishing)
                RefurbishClassList -= LoadStudentList;
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// 读取班级信息
        /// </summary>
        private async void LoadClassInfo()
        {
            _loadingCount++;
            IsLoading = true;
            // The request runs on a pool thread and blocks on .Result there, which keeps the UI
            // thread free.
            ClassInfo = await Task.Run(() => 
            {
                // When CanEdit is true the role sent is "4"; otherwise it is the logged-in user's
                // RoleType as an integer.
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    {"op","1" },
                    {"cid",_classId.ToString() },
                    {"role",CanEdit? "4": ((int)LoginInfo.RoleType).ToString()}
                },"class","info").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    return JsonConvert.DeserializeObject<SuperClassDetail?>(result.Data.ToString());
                }
                // This runs on a pool thread, so the alert is marshalled to the main thread. The
                // placeholder that follows carries only Id, so the code after the await still has
                // an object to read ClassName and CourseId from.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert("错误", result.Data.ToString(), "确定");
                });
                return new SuperClassDetail
                {
                    Id = _classId
                };

            });
            ClassName = ClassInfo.ClassName;

            _isSuper = HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == ClassInfo.CourseId)?.TypeId == 8;
            LoadDownloadInfo();
            // Pre-decrement, then the loading flag is recomputed from the remaining count.
            IsLoading = --_loadingCount > 0;
        }

        private async void LoadDownloadInfo()
        {
            // Looks up the download state for the class's course. CurrentLibraryItem stays null
            // until this completes, and DownloadBookCommand ignores taps until then.
            CurrentLibraryItem = await SuperBookDownloadViewModel.GetLibraryItem(ClassInfo.CourseId);
        }

        /// <summary>
        /// 读取学生信息
        /// </summary>
        private async void LoadStudentList()
        {
            _loadingCount++;
            IsLoading = true;
            StudentList = await Task.Run(() =>
            {
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    {"class_id",_classId.ToString() }
                },"super_class","student_class").Result;

                if (result.Code == RequestResultCode.Success)
                {
                    // A null result from deserialization becomes an empty collection, which is
                    // then copied into a new ObservableCollection.
                    var re = JsonConvert.DeserializeObject<ObservableCollection<StudentInfo>>(result.Data.ToString());
                    re ??= new ObservableCollection<StudentInfo>();
                    return new ObservableCollection<StudentInfo>(re);
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    });
                }
                return new ObservableCollection<StudentInfo>();
            });
            // Runs after failures too, when the list is empty and the count becomes 0.
            _editInfo.StudentCount = StudentList.Count;
            IsLoading = --_loadingCount > 0;
            // Passes the fresh list to the operations screen's static callback, if one is set.
            SuperClassOperationsViewModel.UpdataList?.Invoke(StudentList);
        }

        /// <summary>
        /// 单击关闭的command
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // A close request is ignored while loading, but the completion source is still set so
            // the command finishes.
            if (!IsLoading)
            {
                RefurbishClassList -= LoadStudentList;
                if (CanEdit)
                {
                    // ClassInfo is asserted non-null here, because a finished load always assigns
                    // either a deserialized result or the placeholder.
                    _editInfo.ClassId = ClassInfo!.Id;
                    _editInfo.ClassPoints = ClassInfo.Points;
                    _editInfo.ClassName = ClassInfo.ClassName;
                    await Close(_editInfo);
                }
                else
                {
                    // In read-only mode the caller receives null instead of edit info.
                    await Close(null);
                }
            }
            b.SetResult(true);
        });


        /// <summary>
        /// 学生
        /// </summary>
        public ICommand ItemTappedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            // Only Syncfusion item taps are handled, and only once class info exists. In read-only
            // mode a tap does nothing.
            if (item is Syncfusion.ListView.XForms.ItemTappedEventArgs x && ClassInfo != null && x != null)
            {
                if (CanEdit)
                {
                    if (x.ItemData is StudentInfo data)
                    {
                        // The order matters to the receiving screen: class, tapped student, super
                        // flag, library item.
                        List<object> param = new List<object>
                        {
                            ClassInfo,
                            data,
                            _isSuper,
                            CurrentLibraryItem
                        };

                        await NavigationService.Navigate<SuperStudentInformationViewModel, List<object>>(param);
                    }
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// 学生转班
        /// </summary>
        public ICommand StudentTransferCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Runs only when CanEdit is false. It passes the class id and the command parameter,
            // and a true result from the transfer screen reloads the students.
            if (!CanEdit && ClassInfo != null)
            {
                var result = await NavigationService.Navigate<SuperTransferStudentViewModel, object[],bool?>(new object[]{ ClassInfo.Id,obj});
                if (result == true)
                {
                    LoadStudentList();
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// 下载书籍
        /// </summary>
        public ICommand DownloadBookCommand =>
            new Command(async _ =>
            {
                if (CurrentLibraryItem == null) return;
                // A book that needs no download goes to content selection, picked by the
                // super flag. Any other state is handed to the shared download command.
                if (CurrentLibraryItem.State == BookState.CanOpen)
                {
                    if (_isSuper)
                    {
                        await NavigationService.Navigate<SuperSelectBookContentViewModel, LibraryItem>(CurrentLibraryItem);
                    }
                    else
                    {
                        // Non-super courses open a Workbook selection for the library item's id,
                        // with the remaining constructor arguments passed as they stand.
                        await NavigationService.Navigate<SuperSelectNormalBookContentViewModel, CourseContentSelection>
                            (new CourseContentSelection(ResourceType.Workbook, CurrentLibraryItem.ItemId, 0, false,
                                true));
                    }
                }
                else
                {
                    // Any state other than CanOpen goes to the shared download command of the
                    // singleton download view model.
                    SuperBookDownloadViewModel.Instance.DownloadCommand.Execute(CurrentLibraryItem);
                }
            });
        /// <summary>
        /// 更多功能
        /// </summary>
        public ICommand MoreOperationsCommand => new FreshAwaitCommand(async (a, b) =>
         {
             // Blocked while a load is running, so the operations screen never receives a
             // half-loaded class or list.
             if (IsLoading)
             {
                 b.SetResult(true);
                 return;
             }
             // Passes the live instances, so changes made through the operations screen act on
             // these same objects.
             List<object> param = new List<object>
             {
                 ClassInfo,
                 StudentList
             };
             await NavigationService.Navigate<SuperClassOperationsViewModel, List<object>>(param);
             b.SetResult(true);
         });

        /// <summary>
        /// 订阅
        /// </summary>
        public ICommand SubscribeCommand => new FreshAwaitCommand(async (_, b) =>
        {
            List<object> param = new List<object>()
            {
                ClassInfo,
                StudentList
            };
            if (StudentList != null)
            {
                // Only students whose IsAdd is false are offered for subscription, together with
                // the class id. The alert appears when no student qualifies, and that includes an
                // empty list.
                if (StudentList.Any(x => !x.IsAdd))
                {
                    await NavigationService.Navigate<SuperBatchSubscribeViewModel, List<object>>(new List<object>()
                    {
                        StudentList.Where(x => !x.IsAdd),
                        ClassInfo.Id
                    });
                }
                else
                {
                    await DisplayAlert("提示", "班级中没有任何学生，无法订阅", "确定");
                }
            }
            b.SetResult(true);
        });
        /// <summary>
        /// 发送课程报告
        /// </summary>
        public IMvxCommand SharedCommnand=>new MvxCommand(async() => 
        {
            // A null list does nothing, and an empty list shows the alert instead of opening the
            // picker.
            if (StudentList == null) return;
            if (StudentList.Count <= 0)
            {
                await DisplayAlert("提示", "班级中没有任何学生，无法订阅", "确定");
                return;
            }
            // The picker receives true, the class, and null in the third slot, and returns the
            // chosen students or null.
            List<object> param = new List<object>
            {
                true,
                ClassInfo
            };
            param.Add(null);
            var student = await NavigationService.Navigate<SuperStudentListViewModel, List<object>, List<StudentInfo>>(param);
            if (student != null)
            {
                // The chosen ids are joined with commas: students 3 and 7 give "3,7".
                var ids = student.Select(x => x.Id).ToList();
                var str = string.Join(",", ids);
                var result = await RestService.SendRequest(new Dictionary<string, string>
                {
                    {"student_ids",str }
                }, "super_homework","teacher_send_report");
                if (result.Code == RequestResultCode.Success)
                {
                    //发送报告
                    if (Settings.SoundSwitch)
                    {
                        DependencyService.Get<ISoundManager>().PlaySound("send_report.mp3");
                    }
                    ToastManager.ShowNormal("报告发送成功");
                }
                else
                {
                    // On failure the server's data text is shown as the error message.
                    await DisplayAlert("错误", result.Data.ToString(), "确定");
                }
            }

        });
    }
}
