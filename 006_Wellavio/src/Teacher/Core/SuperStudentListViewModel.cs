/*
 * Shows a class's students in a popup for single or multiple selection and returns the chosen
 * students to the caller. Prepare reads the mode, the class and any earlier selection from a
 * three-item list. Initialize then starts an asynchronous load that fetches the class's students,
 * re-marks the earlier selection and hands the list to a static callback on
 * SuperClassOperationsViewModel. The tap and select-all commands change each student's IsSelected
 * flag. ConfirmCommand closes the popup with the selected students, while ClosedCommand closes it
 * with null.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Teacher.Core.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public class SuperStudentListViewModel : PopupNavigateViewModelBase<List<object>, List<StudentInfo>>
    {
        public SuperStudentListViewModel(IMvxNavigationService service) : base(service) { }

        #region 属性
        /// <summary>
        /// Set only by Prepare and read once after loading. It holds the Ids of students passed in
        /// as already selected, so that those students can be marked again on the freshly fetched
        /// objects.
        /// </summary>
        List<string> ids;
        /// <summary>
        /// 批量选择时已选择的学生Id集合 
        /// </summary>
        List<string> _ids
        {
            get => ids;
            set
            {
                if (object.Equals(_ids, value))
                {
                    return;
                }
                ids = value;
                RaisePropertyChanged(() => _ids);
            }
        }

        bool isMultipleSelect = false;
        /// <summary>
        ///是否为多选 
        /// </summary>
        public bool IsMultipleSelect
        {
            get => isMultipleSelect;
            set
            {
                if (isMultipleSelect == value)
                {
                    return;
                }
                isMultipleSelect = value;
                // Raising ItemTappedCommand makes bindings read the command again, and its getter
                // creates a new instance on each read.
                RaisePropertyChanged(() => ItemTappedCommand);
                RaisePropertyChanged(() => IsMultipleSelect);
            }
        }

        SuperClassDetail classInfo;
        /// <summary>
        /// 班级信息
        /// </summary>
        public SuperClassDetail ClassInfo
        {
            get => classInfo;
            set
            {
                if (object.Equals(classInfo, value))
                {
                    return;
                }
                classInfo = value;
                RaisePropertyChanged(() => ClassInfo);
            }
        }

        /// <summary>
        /// Starts as an empty StudentInfo that is not in the list, so the first single-mode tap can
        /// clear its IsSelected without a null check.
        /// </summary>
        StudentInfo lastStudentSelect = new StudentInfo();
        /// <summary>
        /// 最后一个选取的学生
        /// </summary>
        public StudentInfo LastStudentSelect
        {
            get => lastStudentSelect;
            set
            {
                if (object.Equals(lastStudentSelect, value))
                {
                    return;
                }
                lastStudentSelect = value;
                RaisePropertyChanged(() => ItemTappedCommand);
                RaisePropertyChanged(() => LastStudentSelect);
            }
        }

        ObservableCollection<StudentInfo> studentList = new ObservableCollection<StudentInfo>();
        /// <summary>
        /// 学生列表
        /// </summary>
        public ObservableCollection<StudentInfo> StudentList
        {
            get => studentList;
            set
            {
                if (object.Equals(StudentList, value))
                {
                    return;
                }
                studentList = value;
                RaisePropertyChanged(() => ItemTappedCommand);
                RaisePropertyChanged(() => StudentList);
            }
        }

        bool isSelectAll = false;
        /// <summary>
        /// 是否全选
        /// </summary>
        public bool IsSelectAll
        {
            get => isSelectAll;
            set
            {
                if (isSelectAll == value)
                {
                    return;
                }
                isSelectAll = value;
                RaisePropertyChanged(() => IsSelectAll);
            }
        }

        bool isLoading = false;
        /// <summary>
        ///是否正在加载 
        /// </summary>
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
        #endregion

        #region 重写
        //获取参数
        public override void Prepare(List<object> parameter)
        {
            // The parameter order is fixed: index 0 is a bool for the mode, index 1 is the class,
            // and index 2 is a List<StudentInfo> or null. A non-bool value at index 0 throws on
            // the cast.
            IsMultipleSelect = (bool)parameter[0];
            ClassInfo = parameter[1] as SuperClassDetail;

            if (parameter[2] != null)
            {
                List<StudentInfo> data = parameter[2] as List<StudentInfo>;
                // An empty earlier selection leaves _ids null, which the load step treats the same
                // as no selection.
                if (data.Count == 0)
                {
                    return;
                }
                _ids = data.Select(x => x.Id).ToList();
            }
        }
        public override Task Initialize()
        {
            // The load is not awaited, so Initialize returns while the request is still running,
            // and IsLoading tracks its progress.
            LoadStudentList();
            return base.Initialize();
        }
        #endregion

        /// <summary>
        /// 加载学生列表
        /// </summary>
        async void LoadStudentList()
        {
            IsLoading = true;
            // The request runs on a worker thread and blocks there on Result. A failure code shows
            // the returned data as an alert on the main thread and yields an empty list, so both
            // paths give the view a non-null collection.
            StudentList = await Task.Run(() =>
             {
                 RequestResult data = RestService.SendRequest(new Dictionary<string, string>
                 {
                   { "class_id",ClassInfo.Id.ToString() }
                 }, "super_class", "student_class").Result;

                 if (data.Code == RequestResultCode.Success)
                 {
                     ObservableCollection<StudentInfo> req = JsonConvert.DeserializeObject<ObservableCollection<StudentInfo>>(data.Data.ToString());
                     // A JSON null deserializes to null, and replacing it lets the later All and
                     // Find calls work on an empty list.
                     if (req == null)
                     {
                         req = new ObservableCollection<StudentInfo>();
                     }
                     return new ObservableCollection<StudentInfo>(req);
                 }
                 Device.BeginInvokeOnMainThread(async () =>
                 {
                     await DisplayAlert("错误", data.Data.ToString(), "确定");
                 });
                 return new ObservableCollection<StudentInfo>();
             });

            IsLoading = false;
            // Selection is restored onto the new objects. Example: with _ids {"a","b"} and a list
            // of a, b and c, students a and b become selected and IsSelectAll is false. If the
            // list held only a and b, IsSelectAll would be true.
            if (_ids?.Count > 0)
            {
                foreach (var id in _ids)
                {
                    // Find returns null when a saved Id is not in the reloaded class, and that Id
                    // is skipped.
                    StudentInfo student = StudentList.ToList().Find(x => x.Id.Equals(id));
                    if (student != null)
                    {
                        student.IsSelected = true;
                    }
                }
                // All returns true for an empty list, so an empty class with a saved selection
                // sets IsSelectAll to true.
                IsSelectAll = StudentList.All(x => x.IsSelected);
            }
            //通知父类
            SuperClassOperationsViewModel.UpdataList?.Invoke(StudentList);
        }

        #region 命令
        public IMvxCommand ClosedCommand => new MvxCommand(async () =>
        {
            await Close(null);
        });

        /// <summary>
        /// In multiple mode, a tap toggles that student and recomputes IsSelectAll. In single mode,
        /// a tap clears the previously tapped student and selects the new one. Tapping the same
        /// student again keeps it selected, because it is cleared and then set.
        /// </summary>
        public IMvxCommand<StudentInfo> ItemTappedCommand => new MvxCommand<StudentInfo>(info =>
           {
               if (IsMultipleSelect)
               {
                   info.IsSelected = !info.IsSelected;
                   IsSelectAll = StudentList.All(x => x.IsSelected);
               }
               else
               {
                   LastStudentSelect.IsSelected = false;
                   info.IsSelected = true;
                   LastStudentSelect = info;
               }
           });

        #region 全选
        /// <summary>
        /// Sets every student to the opposite of the current IsSelectAll, then flips the flag.
        /// Example: with two of three students selected, IsSelectAll is false, so all three become
        /// selected and the flag turns true.
        /// </summary>
        public IMvxCommand SelectAllCommand => new MvxCommand(async () =>
        {
            if (IsSelectAll)
            {
                StudentList.ToList().ForEach(x => { x.IsSelected = false; });
            }
            else
            {
                StudentList.ToList().ForEach(x => { x.IsSelected = true; });
            }

            IsSelectAll = !IsSelectAll;
        });
        #endregion

        /// <summary>
        /// 确认事件
        /// </summary>
        public IMvxCommand ConfirmCommand => new MvxCommand(async () =>
        {

            // Collects the selected students in list order. If none are selected, a toast is shown
            // and the popup stays open.
            List<StudentInfo> req = StudentList.ToList().FindAll(x => x.IsSelected);

            if (req.Count == 0)
            {
                ToastManager.ShowError("请选择学生");
                return;
            }

            await Close(req);
        });

        #endregion
    }


}
