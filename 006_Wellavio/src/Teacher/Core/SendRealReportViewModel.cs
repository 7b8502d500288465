/*
 * Shows a popup that loads the students of one class and sends a report to the ones the user
 * ticks. Prepare stores the class id. Initialize fetches the class info with op 2, deserializes
 * the student list and shows it sorted by points. Tapping a row toggles its IsSelected, and
 * SelectedAllCommnand ticks every row. SendCommnand posts the ticked ids as one comma-joined sid
 * value.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class SendRealReportViewModel : PopupNavigateViewModelBase<int>
    {
        #region Members

        int _classID;

        #endregion

        #region Propertys
        ObservableCollection<StudentInfo> _studentInfos;
        public ObservableCollection<StudentInfo> StudentInfos
        {
            get => _studentInfos;
            set
            {
                if (Equals(StudentInfos, value)) return;

                _studentInfos = value;
                // The getter of SelectedAllCommnand builds a new Command on each read, so raising
                // it makes the view fetch a fresh command after the list is replaced.
                RaisePropertyChanged(() => SelectedAllCommnand);
                RaisePropertyChanged(() => StudentInfos);
            }
        }
        #endregion

        #region Constructors

        public SendRealReportViewModel(IMvxNavigationService service) : base(service)
        {
            // Starts empty so bindings and SendCommnand have a collection before Initialize
            // finishes.
            StudentInfos = new ObservableCollection<StudentInfo>();
        }
        #endregion

        #region Methods

        public override void Prepare(int parameter)
        {
            _classID = parameter;
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            var requestStudents = await RestService.SendRequest(new System.Collections.Generic.Dictionary<string, string> { { "op", "2" }, { "cid", _classID.ToString() } }, "class", "info");
            if (requestStudents.Code == RequestResultCode.Success)
            {
                var students = JsonConvert.DeserializeObject<System.Collections.Generic.List<StudentInfo>>(requestStudents.Data.ToString());
                // Deserializing JSON null gives null, which is replaced here by an empty list.
                if(students == null)
                {
                    students = new System.Collections.Generic.List<StudentInfo>();
                }

                // Sorted by points from highest to lowest, then by Id. Example: points 5 (Id 3), 9
                // (Id 7) and 5 (Id 1) display as Id 7, 1, 3.
                StudentInfos = new ObservableCollection<StudentInfo>(students.OrderByDescending(x => x.Points).ThenBy(x => x.Id));
            }
            else
            {
                // On failure the list is emptied before the error alert, so no earlier students
                // stay visible.
                StudentInfos = new ObservableCollection<StudentInfo>();
                await DisplayAlert("错误", requestStudents.Data.ToString(), "确定");
            }
        }
        #endregion

        #region Commands

        public ICommand ItemTappedCommand => new Command(obj => 
        {
            var args = obj as Syncfusion.ListView.XForms.ItemTappedEventArgs;
            // Taps whose item data is not a StudentInfo are ignored.
            if (!(args.ItemData is StudentInfo item)) return;
            item.IsSelected = !item.IsSelected;

        });

        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close();
            b.SetResult(true);
        });

        public Command SendCommnand => new Command(async () => 
        {
            // Example: selected Ids 4 and 12 give "4,12". With none selected the string is empty,
            // and the command stops before any request.
            string nums = string.Join(",", StudentInfos.Where(x=>x.IsSelected).Select(x=>x.Id));
            if(string.IsNullOrEmpty(nums))
            {
                await DisplayAlert("提示", "没有选择任何学生", "确定");
                return;
            }
            var requestStudents = await RestService.SendRequest(new System.Collections.Generic.Dictionary<string, string> { { "sid", nums } }, "class", "send_report");
            if (requestStudents.Code == RequestResultCode.Success)
            {
                // The send sound plays only when the sound setting is on.
                if (Settings.SoundSwitch)
                {
                    DependencyService.Get<ISoundManager>().PlaySound("send_report.mp3");
                }
                await DisplayAlert("", "报告发送成功", "确定");
            }
            else
            {
                await DisplayAlert("错误", requestStudents.Data.ToString(), "确定");
            }
        });

        public Command SelectedAllCommnand => new Command(() => 
        {
			// Only sets flags; it never clears them, so it cannot be used to deselect.
			foreach (var item in StudentInfos)
			{
                item.IsSelected = true;
            }
        });
        #endregion
    }
}
