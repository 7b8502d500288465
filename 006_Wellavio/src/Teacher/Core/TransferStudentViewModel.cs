/*
 * Shows a popup that lists the classes a student can move into and sends the move. Prepare reads
 * the current class id and the student id from the parameter array, and Initialize starts
 * LoadDataInfo without waiting for it. LoadDataInfo fetches the dean's class list on a worker
 * thread and builds one entry per class, sharing teacher details across that teacher's classes.
 * TransferCommand submits the class chosen through ClassSelectedCommand. Closing returns true
 * after a successful move and null when the popup is dismissed.
 */
using Acr.UserDialogs;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
namespace Wellavio.Teacher.Core
{
    public class TransferStudentViewModel : PopupNavigateViewModelBase<object[], bool?>
    {
        #region Fields
        /// <summary>
        /// _selectedClassId stays 0 until ClassSelectedCommand sets it, and TransferCommand refuses
        /// any value of 0 or below.
        /// </summary>
        private int _currentClassId, _selectedClassId;
        private string _studentId = string.Empty;
        #endregion

        #region Properties
        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value)
                {
                    return;
                }
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        private List<TeacherList> _expandedItems;
        public List<TeacherList> ExpandedItems
        {
            get { return _expandedItems; }
            set
            {
                if (Equals(ExpandedItems, value))
                {
                    return;
                }
                _expandedItems = value;
                RaisePropertyChanged(() => ExpandedItems);
            }
        }
        #endregion

        #region Ctor
        public TransferStudentViewModel(IMvxNavigationService service) : base(service)
        {

        }

        public override void Prepare(object[] parameter)
        {
            // Index 0 must hold the current class id and index 1 the student id; an array shorter
            // than two items throws here.
            _studentId = parameter[1].ToString();
            _currentClassId = Convert.ToInt32(parameter[0]);
        }
        public override Task Initialize()
        {
            // LoadDataInfo is async void, so Initialize returns before the list arrives; IsLoading
            // tracks the load instead.
            LoadDataInfo(_currentClassId);
            return base.Initialize();
        }
        public async void LoadDataInfo(int currentClass)
        {
            IsLoading = true;
            ExpandedItems?.Clear();
            var items = await Task.Run(() =>
            {
                // Blocking on Result happens inside Task.Run, so the wait ties up a pool thread
                // rather than the UI thread.
                var result = RestService.SendRequest(dynamiParm: new Dictionary<string, string>() { { "cid", currentClass.ToString() } }, controller: "class", action: "dean_class_list", isMultipart: false, files: null).Result;
                if (result.Code != RequestResultCode.Success)
                {
                    // The alert is posted to the main thread because this lambda runs on a pool
                    // thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    });
                    return null;
                }
                var TeacherList = new List<TeacherList>();
                // Serves only as a shape for DeserializeAnonymousType; the nullable ints let rows
                // with missing or null numbers deserialize.
                var missResult = new[] { new { id = default(int?), teacher_id = string.Empty, course_id = default(int?), points = default(int?), class_id = default(int?), username = string.Empty, name = string.Empty, class_name = string.Empty, head_url = string.Empty } }.ToList();
                var tempResult = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), missResult);
                if (tempResult == null)
                {
                    return null;
                }
                foreach (var teacherItem in tempResult.GroupBy(m => m.teacher_id).ToList())
                {
                    // Built from the first kept row of each teacher and shared by all of that
                    // teacher's entries.
                    SimpleTeacherInfo _simpleTeacherInfo = null;
                    foreach (var item in teacherItem)
                    {
                        // The student's current class is left out of the choices.
                        if (item.id == currentClass)
                        {
                            continue;
                        }
                        if (_simpleTeacherInfo == null)
                        {
                            _simpleTeacherInfo = new SimpleTeacherInfo()
                            {
                                Id = item.teacher_id,
                                Name = item.name,
                                UserName = item.username,
                                HeadImage = string.IsNullOrEmpty(item.head_url) ? "default_avatar.png" : item.head_url
                            };
                            // Marks the logged-in teacher's own entry with an extra note.
                            if (_simpleTeacherInfo.Id == LoginInfo.Current.Id)
                            {
                                _simpleTeacherInfo.Note = "(本人)";
                            }

                        }
                        TeacherList.Add(new TeacherList()
                        {
                            Id = item.id ?? 0,
                            TeacherInformation = _simpleTeacherInfo,
                            ClassName = item.class_name,
                            Points = item.points ?? 0,
                            CourseId = item.course_id,
                            IsNoClass = teacherItem.Count() == 1 && string.IsNullOrEmpty(item.class_name) ? true : false,
                        });
                    }

                }
                return TeacherList;
            });
            ExpandedItems = items;
            // A failed request also ends here with null, so a failure brings this prompt as well
            // as the error alert.
            if (ExpandedItems == null || ExpandedItems.Count == 0)
            {
                await DisplayAlert("提示", "没有符合条件的班级", "确定");
            }
            IsLoading = false;
        }
        #endregion

        #region Command
        public ICommand ClassSelectedCommand => new Command<int>((param) =>
        {
            _selectedClassId = param;
        });
        public ICommand TransferCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (_selectedClassId <= 0)
            {
                await DisplayAlert("提示", "请先选择要转入的班级", "确定");
                tcs.SetResult(true);
                return;
            }
            var result = await RestService.SendRequest(dynamiParm: new Dictionary<string, string>() { { "cid", _selectedClassId.ToString() }, { "sid", _studentId } }, controller: "class", action: "student_transfer", isMultipart: false, files: null);
            if (result.Code == RequestResultCode.Success)
            {
                await DisplayAlert("提示", "转入班级成功", "确定");
                // true tells the caller the student moved; ClosedCommand returns null instead, and
                // an error keeps the popup open.
                await Close(true);
            }
            else
            {
                await DisplayAlert("错误", result.Data.ToString(), "确定");
            }
            tcs.SetResult(true);
        });
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close(null);
            b.SetResult(true);
        });
        #endregion
    }
}
