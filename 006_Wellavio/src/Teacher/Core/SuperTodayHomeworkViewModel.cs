using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Teacher.Core.Models;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 当日学生练习情况
    /// One tab per homework type of the day; each tab lists the students with what they did of
    /// that type, grouped by send when the type was sent more than once that day.
    /// </summary>
    public class SuperTodayHomeworkViewModel : NavigateViewModelBase<List<object>>
    {
        #region 属性
        private SuperClassDetail _classInfo;
        private List<SuperHomeworkItem> _homeworkList;
        private bool _isSuper;
        private LibraryItem _currentLibraryItem;
        private string _studentId;
        private List<StudentInfo> _students = new List<StudentInfo>();
        /// <summary>
        /// Each student's homework of the class, by student id.
        /// </summary>
        private Dictionary<string, List<StudentHomeworkCompleteItem>> _records = new Dictionary<string, List<StudentHomeworkCompleteItem>>();

        /// <summary>
        /// Raised after the list is rebuilt for another type, so the page swaps template and
        /// grouping.
        /// </summary>
        public event Action ChangeListAction;

        private List<SuperCourseType> _courseTypes;
        public List<SuperCourseType> CourseTypes
        {
            get => _courseTypes;
            set
            {
                if (Equals(CourseTypes, value))
                    return;
                _courseTypes = value;
                RaisePropertyChanged(() => CourseTypes);
            }
        }

        private SuperCourseType _selectCourse;
        public SuperCourseType SelectCourse
        {
            get => _selectCourse;
            set
            {
                if (_selectCourse == value)
                    return;
                _selectCourse = value;
                RaisePropertyChanged(() => SelectCourse);
                ShowStudentList();
            }
        }

        private bool _isGroup;
        public bool IsGroup
        {
            get => _isGroup;
            set
            {
                if (_isGroup == value)
                    return;
                _isGroup = value;
                RaisePropertyChanged(() => IsGroup);
            }
        }

        private ObservableCollection<SuperTodayHomeworkStudent> _studentListShow;
        public ObservableCollection<SuperTodayHomeworkStudent> StudentListShow
        {
            get => _studentListShow;
            set
            {
                if (Equals(StudentListShow, value))
                    return;
                _studentListShow = value;
                RaisePropertyChanged(() => StudentListShow);
            }
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        #endregion

        public SuperTodayHomeworkViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        /// <summary>
        /// Slots as SuperCheckHomeworkStatusViewModel fills them: class, the day's types, the
        /// tapped type, the tapped homework id, the day's homework, super flag, library item, and
        /// last the student id in student mode.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            _classInfo = parameter[0] as SuperClassDetail;
            CourseTypes = parameter[1] as List<SuperCourseType>;
            // The field is set directly: the list is built once the students are loaded.
            _selectCourse = (SuperCourseType)parameter[2];
            _homeworkList = parameter[4] as List<SuperHomeworkItem>;
            _isSuper = (bool)parameter[5];
            _currentLibraryItem = parameter[6] as LibraryItem;
            _studentId = parameter.Count > 7 ? parameter[7]?.ToString() : null;
        }

        public override Task Initialize()
        {
            LoadData();
            return base.Initialize();
        }

        private async void LoadData()
        {
            IsLoading = true;
            await Task.Run(() =>
            {
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    {"class_id", _classInfo.Id.ToString() }
                }, "super_class", "student_class").Result;
                if (result.Code != RequestResultCode.Success)
                {
                    Device.BeginInvokeOnMainThread(async () => await DisplayAlert("错误", result.Data.ToString(), "确定"));
                    return;
                }
                var students = JsonConvert.DeserializeObject<List<StudentInfo>>(result.Data.ToString()) ?? new List<StudentInfo>();
                // In student mode only that student is shown.
                _students = students.Where(x => _studentId == null || x.Id == _studentId).ToList();
                foreach (var student in _students)
                {
                    var records = RestService.SendRequest(new Dictionary<string, string>
                    {
                        {"sid", student.Id },
                        {"cid", _classInfo.Id.ToString() }
                    }, "homework", "student_homework_complete").Result;
                    _records[student.Id] = records.Code == RequestResultCode.Success
                        ? JsonConvert.DeserializeObject<List<StudentHomeworkCompleteItem>>(records.Data.ToString()) ?? new List<StudentHomeworkCompleteItem>()
                        : new List<StudentHomeworkCompleteItem>();
                }
            });
            ShowStudentList();
            IsLoading = false;
        }

        /// <summary>
        /// One row per student and homework of the selected type; the rows of one homework share
        /// its send. With no student, one empty row shows the notice.
        /// </summary>
        private void ShowStudentList()
        {
            var works = _homeworkList.Where(x => x.CourseType == SelectCourse).ToList();
            var rows = new ObservableCollection<SuperTodayHomeworkStudent>();
            for (int i = 0; i < works.Count; i++)
            {
                var send = new SuperTodayHomeworkSend { SendNum = i + 1, CompletionRate = works[i].CompletionRate };
                foreach (var student in _students)
                {
                    var record = _records.TryGetValue(student.Id, out var list) ? list.FirstOrDefault(x => x.PartsId == works[i].Id) : null;
                    if (record != null && send.SentTime == null)
                    {
                        send.SentTime = record.SendDateDisplay;
                    }
                    rows.Add(new SuperTodayHomeworkStudent
                    {
                        Id = student.Id,
                        Name = student.Name,
                        Remark = student.Remark,
                        HeadImage = student.HeadImage,
                        // The bell of this page is spent while Hintable is true, the reverse of the
                        // server's hintable.
                        Hintable = !student.Hintable,
                        IsComplete = record != null && record.IsComplete,
                        CurrentCount = record?.CorrectNum ?? 0,
                        HomeworkCount = record?.TitleNum ?? 0,
                        SendGroup = send
                    });
                }
            }
            if (rows.Count == 0)
            {
                rows.Add(new SuperTodayHomeworkStudent { Empty = true });
            }
            IsGroup = works.Count > 1;
            StudentListShow = rows;
            Device.BeginInvokeOnMainThread(() => ChangeListAction?.Invoke());
        }

        #region 命令
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close();
            b.SetResult(true);
        });

        /// <summary>
        /// Takes the tapped type, or the selection change of the tab list.
        /// </summary>
        public ICommand CourseTypeTapCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            if (obj is SuperCourseType type)
            {
                SelectCourse = type;
            }
            else if (obj is Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs args && args.AddedItems.Count > 0)
            {
                SelectCourse = (SuperCourseType)args.AddedItems[0];
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Opens the student's report; the parameter list order is class, student, super flag,
        /// library item.
        /// </summary>
        public ICommand SelectStudentCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (obj is SuperTodayHomeworkStudent row && !row.Empty)
            {
                var student = _students.First(x => x.Id == row.Id);
                await NavigationService.Navigate<SuperStudentInformationViewModel, List<object>>(new List<object> { _classInfo, student, _isSuper, _currentLibraryItem });
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// 提醒学生
        /// </summary>
        public ICommand RingCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (obj is SuperTodayHomeworkStudent row && !row.Empty && !row.IsComplete && !row.Hintable)
            {
                var result = await RestService.SendRequest(new Dictionary<string, string>
                {
                    { "uid", row.Id },
                    { "cid", _classInfo.Id.ToString() }
                }, "class", "hint_student");
                if (result.Code == RequestResultCode.Success)
                {
                    if (Settings.SoundSwitch)
                    {
                        DependencyService.Get<ISoundManager>().PlaySound("hint.mp3");
                    }
                    // One reminder a day reaches the student, so every row of the student is
                    // marked.
                    foreach (var item in StudentListShow.Where(x => x.Id == row.Id))
                    {
                        item.Hintable = true;
                    }
                }
                else
                {
                    await DisplayAlert("", result.Data.ToString(), "确定");
                }
            }
            tcs.SetResult(true);
        });
        #endregion
    }

    /// <summary>
    /// A student row of the today-homework list.
    /// </summary>
    public class SuperTodayHomeworkStudent : StudentInfo
    {
        /// <summary>
        /// The row that only says the homework has no student.
        /// </summary>
        public bool Empty { get; set; }

        public bool IsComplete { get; set; }

        /// <summary>
        /// Right answers.
        /// </summary>
        public int CurrentCount { get; set; }

        /// <summary>
        /// Questions of the homework.
        /// </summary>
        public int HomeworkCount { get; set; }

        public SuperTodayHomeworkSend SendGroup { get; set; }
    }

    /// <summary>
    /// One send of a homework type on the day, the group key of the list.
    /// </summary>
    public class SuperTodayHomeworkSend
    {
        /// <summary>
        /// 1 for the first send of the type that day.
        /// </summary>
        public int SendNum { get; set; }

        public string SentTime { get; set; }

        public string CompletionRate { get; set; }
    }
}
