/*
 * Loads the team name and the class list, grouped by teacher, and offers commands that open chats,
 * class details, school-name editing and related pages. Initialize starts LoadDataInfo without
 * awaiting it. LoadDataInfo makes two blocking requests on a worker thread, first for the team
 * name and then for the class rows, and stops at the first failure with an alert. All rows of one
 * teacher share one SimpleTeacherInfo. TeacherSelectedCommand expects a GroupResult whose Key is
 * such an object. AddTeacherCommand reloads the list when the page it opens returns true.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using MvvmCross.Forms.Views;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Teacher.Core;
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using Syncfusion.DataSource.Extensions;

namespace Wellavio.Teacher.Core
{
    public class ClassesListViewModel : NavigateViewModelBase, ISessionClosedCallback
    {
        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading != value)
                {
                    _isLoading = value;
                    RaisePropertyChanged(() => IsLoading);
                }
            }
        }

        private string _schoolName;
        public string SchoolName
        {
            get => _schoolName;
            set
            {
                if (!string.Equals(_schoolName, value))
                {
                    _schoolName = value;
                    RaisePropertyChanged(() => SchoolName);
                }
            }
        }

        private List<TeacherList> _expandedItems;
        public List<TeacherList> ExpandedItems
        {
            get => _expandedItems;
            set
            {
                // Equals(object, object) on lists compares references, so assigning any new list
                // instance raises the change even when its contents are the same.
                if (!Equals(ExpandedItems, value))
                {
                    _expandedItems = value;
                    RaisePropertyChanged(() => ExpandedItems);
                }
            }
        }

        public ClassesListViewModel(IMvxNavigationService service) : base(service)
        {

        }

        public override Task Initialize()
        {
            // LoadDataInfo is async void and not awaited, so Initialize finishes before the data
            // arrives; IsLoading tells the view when loading is under way.
            LoadDataInfo();
            return base.Initialize();
        }

        public async void LoadDataInfo()
        {
            IsLoading = true;

            // Empties the list object still bound to the view; the new list, or null on failure,
            // replaces it only after both requests finish.
            ExpandedItems?.Clear();

            // The requests block on .Result, so they run inside Task.Run to keep that wait off the
            // calling thread; the lambda yields the new list, or null after any failed step.
            ExpandedItems = await Task.Run(() =>
            {
                var result = RestService.SendRequest(new Dictionary<string, string> { { "op", "2" } }, "teacher", "man_team").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    // Serves only as the shape for DeserializeAnonymousType; of the fields read,
                    // only team_name is used.
                    var data = new { team_id = 0, team_name = string.Empty };
                    data = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), data);
                    SchoolName = data.team_name;
                }
                else
                {
                    // The alert is posted to the main thread because this code runs on a worker
                    // thread; returning null skips the class-list request.
                    Device.BeginInvokeOnMainThread(async () => await DisplayAlert("错误", result.Data.ToString(), "确定"));
                    return null;
                }

                // 获取班级信息
                result = RestService.SendRequest(null, "class", "dean_class_list").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    // One-element template list whose element type gives the row shape; the
                    // nullable ints let missing fields come back as null, later replaced by 0
                    // where used.
                    var dataBase = new[] { new { id = (int?)null, name = string.Empty, status = (int?)null, course_id = (int?)null, points = (int?)null, teacher_id = string.Empty, username = string.Empty, class_name = string.Empty, head_url = string.Empty } }.ToList();
                    dataBase = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), dataBase);
                    if (dataBase == null)
                        return null;

                    var expandItems = new List<TeacherList>();
                    // Each row is one class of one teacher, so grouping by teacher_id gathers each
                    // teacher's classes while every row still becomes its own TeacherList entry.
                    foreach (var teacherGroup in dataBase.GroupBy(x => x.teacher_id).ToList())
                    {
                        SimpleTeacherInfo tList = null;
                        foreach (var teacherClass in teacherGroup)
                        {
                            // Only the group's first row builds the teacher object; later rows of
                            // the same teacher reuse it, so name and avatar come from that first
                            // row, with an empty head_url falling back to the default avatar.
                            tList ??= new SimpleTeacherInfo
                            {
                                Id = teacherClass.teacher_id,
                                Name = teacherClass.name,
                                UserName = teacherClass.username,
                                HeadImage = string.IsNullOrEmpty(teacherClass.head_url) ? "default_avatar.png" : teacherClass.head_url,
                            };
                            // Runs for every row, but all rows of the group hold the same object,
                            // so the note is simply set again.
                            if (tList.Id == LoginInfo.Current.Id)
                                tList.Note = "(本人)";

                            expandItems.Add(new TeacherList
                            {
                                Id = teacherClass.id ?? 0,
                                TeacherInformation = tList,
                                ClassName = teacherClass.class_name,
                                Points = teacherClass.points ?? 0,
                                CourseId = teacherClass.course_id,
                                IsNoClass = (teacherGroup.Count() == 1 && string.IsNullOrEmpty(teacherClass.class_name))
                            });
                        }
                    }
                    return expandItems;
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () => await DisplayAlert("错误", result.Data.ToString(), "确定"));
                    return null;
                }
            });

            // Runs after the await completes, once ExpandedItems holds the new list or null.
            IsLoading = false;
        }

        /// <summary>
        /// Expression-bodied property, so each read builds a new command instance.
        /// </summary>
        public ICommand TeacherSelectedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (!(item is GroupResult group))
            {
                tcs.SetResult(true);
                return;
            }

            var teacher = group.Key as SimpleTeacherInfo;
            // Choosing one's own entry starts no chat.
            if (teacher.Id == LoginInfo.Current.Id)
            {
                tcs.SetResult(true);
                return;
            }
            // Passes this view model as the session callback so OnSessionClosed is called when the
            // chat ends.
            DependencyService.Get<IMessagingManager>().StartP2PSession(teacher.Id, null, this, teacher.Name);

            tcs.SetResult(true);
        });
        public ICommand ClassSelectedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (item is TeacherList)
            {
                var data = item as TeacherList;
                // The detail page receives the class id and false; the ClassEditInfo? it returns
                // is not used here.
                var bundle = new List<object>() { data.Id, false };
                await NavigationService.Navigate<DetailedClassViewModel, object, ClassEditInfo?>(bundle);
            }
            tcs.SetResult(true);
        });
        public ICommand SettingCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            var name = await NavigationService.Navigate<EditSchoolNameViewModel, string, string>(SchoolName);
            // A null or empty result keeps the current school name.
            if (!string.IsNullOrEmpty(name))
            {
                SchoolName = name;
            }
            tcs.SetResult(true);
        });

        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) => { await this.Close(); b.SetResult(true); });

        public ICommand EducationalNewsCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            await NavigationService.Navigate<EducationalInformationViewModel>();
            tcs.SetResult(true);
        });
        public ICommand HistoricalNewsCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            await NavigationService.Navigate<HistoricalNewsViewModel, bool>(true);
            tcs.SetResult(true);
        });
        public ICommand AddTeacherCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            var result = await NavigationService.Navigate<TeacherListViewModel, bool>();
            // True from the teacher list page triggers a full reload of teams and classes.
            if (result)
                LoadDataInfo();

            tcs.SetResult(true);
        });

        public void OnSessionClosed(string account)
        {
            // Marks the closed chat's messages for this account as read.
            GlobalData.Current.RaiseReadMessage(account, true);
        }

        public void OnCommentComplete(string id, string comment)
        {

        }
    }
}
