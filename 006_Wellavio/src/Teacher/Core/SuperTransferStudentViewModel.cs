/*
 * Lists the classes a student can move into, grouped by teacher, and sends the transfer once the
 * user picks one and confirms. Prepare reads the current class id and the student id from the
 * navigation array. Initialize then starts LoadDataInfo, which requests "dean_class_list" on a
 * background task and builds TeacherList rows, leaving out the current class. ClassSelectedCommand
 * stores the chosen class id. TransferCommand checks that id, asks for confirmation, sends
 * "student_transfer" and closes with true after the success prompt. ClosedCommand closes without a
 * result.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Navigation;
using System.Windows.Input;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using System.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Wellavio.Teacher.Core
{
    public class SuperTransferStudentViewModel : NavigateViewModelBase<object[], bool?>
    {
        /// <summary>
        /// Sent as "sid" in the transfer request and stays empty until Prepare runs.
        /// </summary>
        private string _studentId = string.Empty;
        #region
        /// <summary>
        /// Used as "cid" for the list request, and rows whose id matches it are skipped when the
        /// list is built.
        /// </summary>
        private int _currentClassId;
        private bool _isLoading;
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
        private List<TeacherList> _expandedItems;
        public List<TeacherList> ExpandedItems
        {
            get => _expandedItems;
            set
            {
                if (Equals(ExpandedItems, value)) return;
                _expandedItems = value;
                RaisePropertyChanged(() => ExpandedItems);
            }
        }

        /// <summary>
        /// Set only by ClassSelectedCommand and 0 until then; TransferCommand treats any value of 0
        /// or below as no choice.
        /// </summary>
        int _selectedClassId;

        #endregion

        public SuperTransferStudentViewModel(IMvxNavigationService service) : base(service)
        {

        }

        /// <summary>
        /// Index 0 must hold the current class id in a form Convert.ToInt32 accepts, and index 1
        /// the student id.
        /// </summary>
        public override void Prepare(object[] parameter)
        {
            _studentId = parameter[1].ToString();
            _currentClassId = Convert.ToInt32(parameter[0]);
        }

        public override Task Initialize()
        {
            // LoadDataInfo is async void and is not awaited, so Initialize returns while the
            // request is still running; IsLoading reflects its progress.
            LoadDataInfo(_currentClassId);
            return base.Initialize();
        }

        public async void LoadDataInfo(int currentClass)
        {
            IsLoading = true;
            ExpandedItems?.Clear();

            // The request and parsing run on a pool thread, so the .Result wait on SendRequest
            // does not hold the UI thread.
            var classList = await Task.Run(() =>
              {
                  var reuslt = RestService.SendRequest(new Dictionary<string, string>()
                  {
                        { "cid", currentClass.ToString() },
                  }, "class", "dean_class_list").Result;

                  if (reuslt.Code == RequestResultCode.Success)
                  {
                      // This one-element list only fixes the element shape for
                      // DeserializeAnonymousType; the parsed list replaces it.
                      var list = new[] { new { id = default(int?), teacher_id = String.Empty, points = default(int?), course_id = default(int?), role = default(int?), name = String.Empty, head_url = String.Empty, username = String.Empty, class_name = string.Empty } }.ToList();
                      list = JsonConvert.DeserializeAnonymousType(reuslt.Data.ToString(), list);
                      if (list == null)
                          return null;
                      // Rows with a null class_name are dropped before grouping.
                      list.RemoveAll(x => x.class_name == null);
                      var resultList = new List<TeacherList>();
                      // Grouping by teacher_id lets one SimpleTeacherInfo be shared by all of a
                      // teacher's rows. For example, a teacher with classes 5 and 8, when the
                      // current class is 5, yields a single row for class 8.
                      foreach (var item in list.GroupBy(m => m.teacher_id).ToList())
                      {
                          SimpleTeacherInfo teacherInfo = null;
                          foreach (var a in item)
                          {
                              if (a.id == currentClass)
                                  continue;
                              // The teacher info is built from the first row of the group that
                              // survives the current-class check, so a teacher whose only row is
                              // the current class adds nothing.
                              if (teacherInfo == null)
                              {
                                  teacherInfo = new SimpleTeacherInfo()
                                  {
                                      Id = a.teacher_id,
                                      Name = a.name,
                                      UserName = a.username,
                                      HeadImage = string.IsNullOrEmpty(a.head_url) ? "default_avatar.png" : a.head_url
                                  };
                                  // The logged-in user's own entry gets a note.
                                  if (teacherInfo.Id == LoginInfo.Current.Id)
                                  {
                                      teacherInfo.Note = "(本人)";
                                  }
                              }
                              resultList.Add(new TeacherList
                              {
                                  Id = a.id ?? 0,
                                  TeacherInformation = teacherInfo,
                                  ClassName = a.class_name,
                                  Points = a.points ?? 0,
                                  CourseId = a.course_id,
                                  IsNoClass = item.Count() == 1 && string.IsNullOrEmpty(a.class_name)
                              });
                          }
                      }
                      return resultList;
                  }
                  else
                  {
                      // This code runs on the pool thread, so the alert with the server's Data
                      // text is posted to the main thread, and null is returned.
                      Device.BeginInvokeOnMainThread(async () =>
                      {
                          await DisplayAlert("错误", reuslt.Data.ToString(), "确定");
                      });
                      return null;
                  }
              });
            ExpandedItems = classList;
            // A null result and an empty list both show the no-matching-classes alert, and
            // IsLoading is cleared only after that alert is awaited.
            if (ExpandedItems == null ||ExpandedItems.Count == 0)
            {
                await DisplayAlert("提示", "没有符合条件的班级", "确定");
            }
            IsLoading = false;
        }
        /// <summary>
        /// The bound view passes the chosen class id as an int parameter.
        /// </summary>
        public ICommand ClassSelectedCommand => new Command<int>(param =>
        {
            _selectedClassId = param;
        });
        public ICommand TransferCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            // Without a chosen class, only an info prompt is shown and nothing is sent.
            if (_selectedClassId <= 0)
            {
                await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, "请先选择要转入的班级"));
            }
            else
            {
                // The prompt returns a SuperPromptPageData, and only Result true goes on to the
                // request.
                var dialoagResult = await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.Info, "您确定要将该同学转班吗"));
                if (dialoagResult.Result)
                {
                    var result = await RestService.SendRequest(new Dictionary<string, string>()
                    {
                    {"cid",_selectedClassId.ToString() },
                    {"sid",_studentId }
                    }, "class", "student_transfer");
                    if (result.Code == RequestResultCode.Success)
                    {
                        // After a successful transfer, the page closes with true only if the
                        // result prompt also returns Result true.
                        if ((await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, "转入班级成功"))).Result)
                            await Close(true);
                    }
                    else
                    {
                        // On failure, the server's Data text is shown and the page stays open.
                        await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, result.Data.ToString()));
                    }
                }
            }
            // The task is completed on every path, including a declined confirmation, so the
            // awaiting command finishes.
            tcs.SetResult(true);
        });
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close();
            b.SetResult(true);
        });
    }

}
