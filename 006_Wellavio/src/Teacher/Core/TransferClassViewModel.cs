/*
 * Runs a popup in which a teacher picks one colleague to take over the current class. Prepare
 * stores the class id, Initialize loads the candidate teachers and sorts them, and the tap command
 * keeps at most one of them marked. The transfer command asks the user to confirm, then posts the
 * class id and the chosen teacher's id. Prepare must run first, because the request reads the
 * stored id.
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
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
namespace Wellavio.Teacher.Core
{
    public class TransferClassViewModel : PopupNavigateViewModelBase<int>
    {
        #region fields
        /// <summary>
        /// Class id from Prepare, sent as "cid" in the transfer request; it stays 0 if Prepare
        /// never runs.
        /// </summary>
        private int _classId;
        #endregion

        #region Properties
        private ObservableCollection<TeacherInfo> _teacherItems;
        /// <summary>
        /// 转让对象
        /// </summary>
        public ObservableCollection<TeacherInfo> TeacherItems
        {
            get => _teacherItems;
            set
            {
                // The collection is compared by reference, so only a different instance counts as
                // a change, even when it holds the same teachers.
                if (Equals(TeacherItems, value))
                {
                    return;
                }
                _teacherItems = value;
                // The tap command getter builds a new Command on every read, so it is re-announced
                // with the list and bindings fetch a fresh one.
                RaisePropertyChanged(() => ItemTappedCommand);
                RaisePropertyChanged(() => TeacherItems);
            }
        }

        private TeacherInfo _lastTappedTeacher;
        /// <summary>
        /// 最后一次选中
        /// </summary>
        public TeacherInfo LastTappedTeacher
        {
            get { return _lastTappedTeacher; }
            set
            {
                if (Equals(_lastTappedTeacher, value))
                {
                    return;
                }
                _lastTappedTeacher = value;
                RaisePropertyChanged(() => LastTappedTeacher);
            }
        }
        #endregion

        #region Ctor
        public TransferClassViewModel(IMvxNavigationService service) : base(service)
        {
            TeacherItems = new ObservableCollection<TeacherInfo>();
        }
        public override void Prepare(int parameter)
        {
            _classId = parameter;
        }
        public override async Task Initialize()
        {
            var result = await RestService.SendRequest(dynamiParm: null, controller: "teacher", action: "team_teacher_list", isMultipart: false, files: null);
            if (result.Code == RequestResultCode.Success)
            {
                var acessR = JsonConvert.DeserializeObject<ObservableCollection<TeacherInfo>>(result.Data.ToString());
                // A JSON null body deserializes to null; an empty list takes its place so the sort
                // below has something to enumerate.
                if (acessR == null)
                {
                    acessR = new ObservableCollection<TeacherInfo>();
                }
                // Highest points come first and ties go by Id: Points 9 with Ids "c" and "a" and
                // Points 5 with "b" come out as a, c, b.
                TeacherItems = new ObservableCollection<TeacherInfo>(acessR.OrderByDescending(x => x.Points).ThenBy(x => x.Id));
            }
            else
            {
                TeacherItems = new ObservableCollection<TeacherInfo>();
                await DisplayAlert("错误", $"获取教师列表出错:{result.Data.ToString()}", "确定");
            }
        }

        #endregion

        #region Command
        public ICommand TransferCommand => new FreshAwaitCommand(async (a, b) =>
        {
            if (LastTappedTeacher == null)
            {
                await DisplayAlert("提示", "请选择要转让的老师", "确定");
                b.SetResult(true);
                return;
            }
            // Cancelling sends nothing and leaves the popup open with the selection kept.
            var dialogResult = await DisplayAlert("提示", $"确认要将本班级转让给{LastTappedTeacher.Name}老师吗？", "确定", "取消");
            if (!dialogResult)
            {
                b.SetResult(true);
                return;
            }
            var result = await RestService.SendRequest(dynamiParm: new Dictionary<string, string>() { { "cid", _classId.ToString() }, { "to", LastTappedTeacher.Id } }, controller: "class", action: "transfer", isMultipart: false, files: null);
            if (result.Code == RequestResultCode.Success)
            {
                await DisplayAlert("提示", $"班级转让申请提交成功，等待教务长处理{result.Data.ToString()}", "确定");
                // The popup closes only after success; on an error it stays open so the user can
                // retry or pick someone else.
                await Close();
            }
            else
            {
                await DisplayAlert("错误", $"{result.Data.ToString()}", "确定");
            }
            b.SetResult(true);
        });
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // Empties the list and drops the selection before closing; setting the list to null
            // also re-announces the tap command.
            TeacherItems?.Clear();
            TeacherItems = null;
            LastTappedTeacher = null;
            await Close();
            b.SetResult(true);
        });
        public ICommand ItemTappedCommand => new Command((args) =>
        {
            // Rows whose data is not a TeacherInfo are ignored and leave the selection as it was.
            var tappedArgs = (args as Syncfusion.ListView.XForms.ItemTappedEventArgs).ItemData as TeacherInfo;
            if (tappedArgs is null)
            {
                return;
            }
            // Tapping the marked teacher again clears the choice. Tapping another teacher first
            // unmarks every teacher, so only the new one stays marked and LastTappedTeacher
            // matches it.
            if (tappedArgs.IsSelected)
            {
                tappedArgs.IsSelected = false;
                LastTappedTeacher = null;
            }
            else
            {
                foreach (var item in TeacherItems)
                {
                    item.IsSelected = false;
                }
                tappedArgs.IsSelected = true;
                LastTappedTeacher = tappedArgs;
            }
        });
        #endregion
    }
}
