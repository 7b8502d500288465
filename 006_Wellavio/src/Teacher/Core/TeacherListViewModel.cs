/*
 * Lists the teachers in the current user's team and lets the user add or remove them, reporting on
 * close whether anything changed. LoadDataInfo fetches the team from the server on a background
 * task, sorts its members and adds a placeholder entry at the end that ItemTappedCommand treats as
 * the add button. A successful add or remove reloads the list and sets _isChanged, which
 * ClosedCommand passes back as the navigation result.
 */
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Syncfusion.ListView.XForms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class TeacherListViewModel : NavigateViewModelResultBase<bool>
    {
        public TeacherListViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        public override Task Initialize()
        {
            LoadDataInfo();
            return base.Initialize();
        }

        /// <summary>
        /// Becomes true after a successful add or remove and then stays true; ClosedCommand returns
        /// it as the bool result.
        /// </summary>
        bool _isChanged = false;

        bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        string _schoolName;
        public string SchoolName
        {
            get => _schoolName;
            set
            {
                if (string.Equals(_schoolName, value, System.StringComparison.Ordinal))
                    return;
                _schoolName = value;
                RaisePropertyChanged(() => SchoolName);
            }
        }

        TeacherInfo _lastTappedTeacher;
        public TeacherInfo LastTappedTeacher
        {
            get => _lastTappedTeacher;
            set
            {
                if (Equals(_lastTappedTeacher, value))
                    return;
                _lastTappedTeacher = value;
                RaisePropertyChanged(() => LastTappedTeacher);
            }
        }

        List<TeacherInfo> _infos;
        public List<TeacherInfo> TeacherInfos
        {
            get => _infos;
            set
            {
                // Compares by reference, so assigning a newly built list always raises
                // PropertyChanged.
                if (Equals(TeacherInfos, value))
                    return;
                _infos = value;
                RaisePropertyChanged(() => TeacherInfos);
            }
        }

        /// <summary>
        /// Called from Initialize and after each successful add or remove. It is async void, so
        /// callers do not wait for the reload to finish.
        /// </summary>
        public async void LoadDataInfo()
        {
            IsLoading = true;
            TeacherInfos?.Clear();
            TeacherInfos = await Task.Run<List<TeacherInfo>>(() =>
            {
                List<TeacherInfo> ti;

                var result = RestService.SendRequest(new Dictionary<string, string> { { "op", "0" } },
                    "teacher", "man_team").Result;

                if (result.Code == RequestResultCode.Success)
                {
                    // Shape used by DeserializeAnonymousType: the reply should hold a team object
                    // with an id and a name, plus a list of teachers.
                    var template = new { team = new { team_id = 0, team_name = string.Empty }, list = new ObservableCollection<TeacherInfo>() };
                    var obj = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), template);
                    if (obj == null)
                    {
                        ti = new List<TeacherInfo>();
                    } 
                    else
                    {
                        SchoolName = obj.team.team_name;
                        // Teachers are sorted by Points from highest to lowest, with ties sorted
                        // by Id. For example, entries (9, "b"), (5, "c") and (9, "a") come out as
                        // (9, "a"), (9, "b"), (5, "c").
                        ti = new List<TeacherInfo>(obj.list.OrderByDescending(x => x.Points).ThenBy(x => x.Id));
                    }
                }
                else
                {
                    // On failure the list stays empty but still gets the add entry below, and the
                    // error is shown on the main thread.
                    ti = new List<TeacherInfo>();
                    Device.BeginInvokeOnMainThread(async () => { await DisplayAlert("错误", result.Data.ToString(), "确定"); });
                }

                // The placeholder is always the last item and sets only IsAdd, so the view can
                // show it as the add entry.
                ti.Add(new TeacherInfo
                {
                    IsAdd = true
                });
                return ti;
            });
            IsLoading = false;
        }

        public ICommand ClosedCommand => new FreshAwaitCommand(async (_, tcs) =>
       {
           await Close(_isChanged);
           tcs.SetResult(true);
       });

        /// <summary>
        /// Only taps on the IsAdd placeholder do anything: they open AddTeacherViewModel, then
        /// reload the list and mark it changed when that page returns true.
        /// </summary>
        public ICommand ItemTappedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (item is Syncfusion.ListView.XForms.ItemTappedEventArgs cm)
            {
                if (cm.ItemData is TeacherInfo ti)
                {
                    if (ti.IsAdd)
                    {
                        var res = await NavigationService.Navigate<AddTeacherViewModel, bool>();
                        if (res)
                        {
                            LoadDataInfo();
                            _isChanged = true;
                        }
                    }
                }
            }
            tcs.SetResult(true);
        });

        public ICommand DeleteCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var info = obj as TeacherInfo;

            // The remove request is sent only when the user confirms and the parameter is a
            // TeacherInfo.
            if (await DisplayAlert("提示", "您确定要从本教务组移除该老师？（该老师所管理班级将会自动转入您名下）", "确定", "取消") && info != null)
            {
                var res = await RestService.SendRequest(new Dictionary<string, string>
                {
                    {"tid", info.Id},
                }, "teacher", "remove");
                if (res.Code == RequestResultCode.Success)
                {
                    // After removal the list is reloaded, and GlobalData raises a session removal
                    // for the teacher's Id along with a class list change.
                    _isChanged = true;
                    LoadDataInfo();

                    GlobalData.Current.RaiseSessionRemoved(info.Id);
                    GlobalData.Current.RaiseClassListChanged(0, false);
                }
                else
                {
                    await DisplayAlert("错误", res.Data.ToString(), "确定");
                }
            }

            tcs.SetResult(true);
        });
    }
}
