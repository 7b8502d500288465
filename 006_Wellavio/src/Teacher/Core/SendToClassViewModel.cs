/*
 * Lets a teacher choose which classes receive the homework assembled in the shared
 * SendData.SendHomeworkData, then packages it and posts it. Initialize starts LoadClassList, which
 * fetches the classes of the course of ToClassViewModel.SelectedClass on a worker thread, keeps
 * only classes with students and preselects the class that matches the selected one.
 * ItemTappedCommand toggles a class's selection. SendImageCommand uses IsLoading as a busy flag,
 * runs SendHomework and, on success, closes the popup with an upward slide. SendHomework rebuilds
 * the shared homework list from the Workbook, Dictation, Mistake and Talkie entries, sends it as
 * Base64-encoded JSON and resets the shared data once the server accepts it.
 */
using MvvmCross.Navigation;
using Plugin.Toast;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 推送练习时的班级选择界面
    /// </summary>
    public class SendToClassViewModel : PopupNavigateViewModelBase
    {
        /// <summary>
        /// Classes shown for selection; LoadClassList replaces the whole list, and the IsSelected
        /// flags on its entries decide which class ids SendHomework sends.
        /// </summary>
        private List<ClassDetail> items;

        public List<ClassDetail> Items
        {
            get { return items; }
            set
            {
                // List does not override Equals, so this is a reference comparison: assigning the
                // same list instance raises no notification.
                if (Equals(Items, value))
                    return;
                items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        /// <summary>
        /// Starts true so the close and send commands are ignored until the class list has arrived;
        /// the send command also reuses it as a busy flag.
        /// </summary>
        private bool isLoading = true;

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                if (isLoading == value)
                    return;
                isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }



        /// <summary>
        /// Starts true; LoadClassList sets it to false, together with showing the warning, when no
        /// class with students remains.
        /// </summary>
        private bool isAllEmpty = true;

        public bool IsAllEmpty
        {
            get => isAllEmpty;
            set
            {
                if (isAllEmpty == value)
                    return;
                isAllEmpty = value;
                RaisePropertyChanged(() => IsAllEmpty);
            }
        }

        private bool _showWarning = false;

        public bool IsShowWarning
        {
            get => _showWarning;
            set
            {
                if (_showWarning == value)
                    return;
                _showWarning = value;
                RaisePropertyChanged(() => IsShowWarning);
            }
        }




        /// <summary>
        /// Text shown with IsShowWarning when the filtered class list comes back empty.
        /// </summary>
        private string allEmptyWarning = "没有符合条件的班级或当前班级中都没有学生";

        public string AllEmptyWarning
        {
            get => allEmptyWarning;
            set
            {
                if (string.Equals(allEmptyWarning, value, StringComparison.Ordinal))
                    return;
                allEmptyWarning = value;
                RaisePropertyChanged(() => AllEmptyWarning);
            }
        }


        public SendToClassViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// LoadClassList is async void, so Initialize returns without waiting for the list; the
        /// only sign that loading has finished is IsLoading turning false.
        /// </summary>
        public override Task Initialize()
        {
            LoadClassList();
            return base.Initialize();
        }


        public async void LoadClassList()
        {
            // The request is made with .Result inside Task.Run, so the blocking wait happens on a
            // worker thread rather than the UI thread; the only parameter is the course id of
            // ToClassViewModel.SelectedClass.
            Items = await Task.Run(() =>
            {

                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    { "cid" ,ToClassViewModel.SelectedClass.CourseId.ToString()},
                },
                "teacher", "class_list").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    var list = JsonConvert.DeserializeObject<List<ClassDetail>>(result.Data.ToString());
                    List<ClassDetail> items;
                    // A null deserialization result becomes an empty list, so the checks below
                    // never see null.
                    if (list == null)
                    {
                        items = new List<ClassDetail>();
                    }
                    else
                    {
                        // Classes whose StudentCounts is 0 are dropped from the list.
                        items = list.Where(x => x.StudentCounts > 0).ToList();
                    }
                    if (items.Count == 0)
                    {
                        IsAllEmpty = false;
                        IsShowWarning = true;
                    }
                    // Preselects the class the teacher started from if it survived the filter; for
                    // example, if SelectedClass.Id is 12 and class 12 has 30 students, its
                    // IsSelected becomes true.
                    var cc = items.FirstOrDefault(x => x.Id == ToClassViewModel.SelectedClass.Id);
                    if (cc != null) cc.IsSelected = true;
                    return items;
                }
                else
                {
                    // The error text is shown on the main thread. The empty list returned here
                    // still lets IsLoading turn false, so the popup can be closed.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    });
                    return new List<ClassDetail>();
                }
            });
            // Runs only after Items is assigned, so the commands unlock once the list is in place.
            IsLoading = false;
        }

        /// <summary>
        /// Closing is refused while loading or sending. The completion source is set in both cases
        /// so the command can run again.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            if (IsLoading == false)
            {
                await Close();
            }
            b.SetResult(true);
        });

        /// <summary>
        /// The IsLoading check blocks a second send while one is running. After a success it stays
        /// true because the popup closes; after a failure it is reset so the teacher can retry.
        /// </summary>
        public ICommand SendImageCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (IsLoading)
            {
                tcs.SetResult(true);
                return;
            }
            IsLoading = true;
            if (await SendHomework())
            {
                var page = PopupNavigation.Instance.PopupStack.Last();
                if (page != null)
                {
                    // Replaces the top popup's animation so that closing slides it out toward the
                    // top over 250 ms.
                    page.Animation = new MoveAnimation
                    {
                        EasingOut = Easing.SinIn,
                        DurationOut = 250,
                        PositionOut = Rg.Plugins.Popup.Enums.MoveAnimationOptions.Top,
                    };
                }

                await Close();
            }
            else
            {
                IsLoading = false;
            }
            tcs.SetResult(true);
        });


        /// <summary>
        /// When the Mistake homework is selected with SelectedIndex1 0, the mistakes were chosen by
        /// hand. In that case only the preselected class can be toggled, and tapping any other
        /// class shows a notice and leaves its selection unchanged.
        /// </summary>
        public ICommand ItemTappedCommand => new Command(async obj =>
         {
             if (!(obj is ClassDetail data))
                 return;
             var homework = SendData.SendHomeworkData.Mistake;
             if (homework.AttachData != null
             && homework.AttachData.SelectedIndex1 == 0
             && homework.AttachData.IsSelected
             && data.Id != ToClassViewModel.SelectedClass.Id)
             {
                 await DisplayAlert("提示", "自定义选择错题时，只能发送给预先选定的班级", "确定");
                 return;
             }
             data.IsSelected = !data.IsSelected;
         });

        /// <summary>
        /// Runs on a worker thread. Each failed check shows an alert and returns false, and the
        /// method returns true only after the server accepts the post. It changes the shared
        /// SendData.SendHomeworkData in place, clearing and rebuilding its homework list on every
        /// call.
        /// </summary>
        private Task<bool> SendHomework()
        {
            return Task.Run(() =>
             {
                 if (Items == null || Items.Count == 0)
                 {
                     return false;
                 }
                 var selectClass = Items.Where(x => x.IsSelected);
                 if (selectClass == null || selectClass.Count() == 0)
                 {
                     Device.BeginInvokeOnMainThread(async () =>
                     {
                         await DisplayAlert("提示", "没有选择要发送的班级", "确定");
                     });
                     return false;
                 }
                 var db = (DbHelper.DB as TeacherDbHelper);
                 // Selected class ids are joined with commas; for example, selecting classes 3 and
                 // 7 gives "3,7".
                 var cidList = string.Join(",", selectClass.Select(x => x.Id));
                 SendData.SendHomeworkData.cid = cidList;
                 SendData.SendHomeworkData.homework.Clear();
                 var homework = SendData.SendHomeworkData.Workbook;
                 // Defaults for the workbook entry before the teacher's choices are read.
                 homework.classhour = -1;
                 homework.is_custom = 0;
                 if (homework.AttachData != null && homework.AttachData.IsSelected)
                 {
                     // A SelectedIndex2 of 0 or 1 becomes the classhour directly, and 3 means a
                     // custom question set. Any other value, such as 2, leaves classhour at -1.
                     if (homework.AttachData.SelectedIndex2 == 0 || homework.AttachData.SelectedIndex2 == 1)
                     {
                         homework.classhour = homework.AttachData.SelectedIndex2;
                     }
                     else if (homework.AttachData.SelectedIndex2 == 3)
                     {
                         homework.is_custom = 1;
                         // Custom questions belong to the unit stored in unit_id. If the unit now
                         // chosen in ListItems1 differs, the picked questions are discarded and
                         // the teacher must pick again.
                         if (homework.unit_id != homework.AttachData.ListItems1[homework.AttachData.SelectedIndex1].Id)
                         {
                             homework.data.Clear();
                             Device.BeginInvokeOnMainThread(async () =>
                             {
                                 await DisplayAlert("提示", "选择其他单元需要重新指定题目", "确定");
                             });

                             return false;
                         }
                         if (homework.data.Count == 0)
                         {
                             Device.BeginInvokeOnMainThread(async () =>
                             {
                                 await DisplayAlert("提示", "选择自定义习题，但没有指定题目", "确定");
                             });

                             return false;
                         }
                         // The total score is the sum of Value over the subtitles of the picked
                         // questions, and title_count is the number of picked entries.
                         var subTitleIds = homework.data.Select(x => (x as TitleId).subtitle_id).ToList();
                         var subTitles = db.GetSubTitleListFromSubTitleIds(subTitleIds).Result;
                         homework.total_score = subTitles.Sum(x => x.Value);
                         homework.title_count = homework.data.Count;
                     }
                     // unit_id is assigned only after the custom check above, so that check
                     // compares against the previously stored unit.
                     homework.unit_id = homework.AttachData.ListItems1[homework.AttachData.SelectedIndex1].Id;
                     // For non-custom choices, the totals come from every title of the unit for
                     // the chosen classhour, and an empty title list aborts the send.
                     if (homework.AttachData.SelectedIndex2 < 3)
                     {
                         var titles = db.GetTitleListFromUnit(homework.unit_id, homework.classhour).Result;
                         if (titles.Count == 0)
                         {
                             Device.BeginInvokeOnMainThread(async () =>
                             {
                                 await DisplayAlert("提示", "所选课时没有相关题目", "确定");
                             });

                             return false;
                         }
                         var subTitles = db.GetSubTitleListFromTitleIds(titles.Select(x => x.Id).ToList()).Result;

                         homework.total_score = subTitles.Sum(x => x.Value);
                         homework.title_count = titles.Count;
                     }

                     // An empty name falls back to a generated default, using type code 0 for the
                     // workbook.
                     if (string.IsNullOrEmpty(homework.AttachData.Name))
                     {
                         homework.homework_name = HomeworkInfo.GetDefaultName(0, homework.course_id, homework.unit_id, homework.is_custom == 1,
                             homework.AttachData.SelectedIndex2 == 3 ? homework.data.Count : 0, homework.classhour);
                     }
                     else
                     {
                         homework.homework_name = homework.AttachData.Name;
                     }

                     SendData.SendHomeworkData.homework.Add(homework);
                 }
                 homework = SendData.SendHomeworkData.Dictation;
                 if (homework.AttachData != null && homework.AttachData.IsSelected)
                 {
                     var unitId = homework.AttachData.ListItems1[homework.AttachData.SelectedIndex1].Id;
                     // SelectedIndex2 0 dictates the whole unit, so title_count is the number of
                     // words that GetWordList returns for that unit.
                     if (homework.AttachData.SelectedIndex2 == 0)
                     {
                         homework.is_custom = 0;
                         homework.unit_id = unitId;
                         homework.title_count = DbHelper.DB.GetWordList(0, unitId).Result.Count;
                     }
                     else
                     {
                         // Any other choice builds a custom review from words in units whose
                         // UnitId is lower than the chosen unit. For example, 3 such words are all
                         // taken, while 40 yield 5 random ones.
                         homework.unit_id = 0;
                         homework.is_custom = 1;
                         var list = DbHelper.DB.GetWordList(homework.course_id, 0).Result;
                         list = list.Where(x => x.UnitId < unitId).ToList();
                         homework.data.Clear();
                         if (list.Count <= 5)
                         {
                             homework.data.AddRange(list.Select(x => new WordId { word_id = x.Id }));
                         }
                         else
                         {
                             var addedWords = new List<int>();
                             for (int i = 0; i < 5; i++)
                             {
                                 // An index that was already used is redrawn, so no word is added
                                 // twice.
                                 var randomNumber = CommonConstant.GetRandomNumber(0, list.Count - 1);
                                 while (addedWords.Contains(randomNumber))
                                 {
                                     randomNumber = CommonConstant.GetRandomNumber(0, list.Count - 1);
                                 }
                                 addedWords.Add(randomNumber);
                                 homework.data.Add(new WordId
                                 {
                                     word_id = list[randomNumber].Id
                                 });
                             }
                         }
                         homework.title_count = homework.data.Count;
                     }

                     if (string.IsNullOrEmpty(homework.AttachData.Name))
                     {
                         homework.homework_name = HomeworkInfo.GetDefaultName(1, homework.course_id, unitId, homework.is_custom == 1, 0, 0);
                     }
                     else
                     {
                         homework.homework_name = homework.AttachData.Name;
                     }
                     SendData.SendHomeworkData.homework.Add(homework);
                 }
                 homework = SendData.SendHomeworkData.Mistake;
                 if (homework.AttachData != null && homework.AttachData.IsSelected)
                 {

                     // SelectedIndex1 0 means hand-picked mistakes, which need at least one entry
                     // and get computed totals. Otherwise is_custom is 0 and no totals are set
                     // here.
                     if (homework.AttachData.SelectedIndex1 == 0)
                     {
                         homework.is_custom = 1;
                         if (homework.data.Count == 0)
                         {
                             Device.BeginInvokeOnMainThread(async () =>
                             {
                                 await DisplayAlert("提示", "选择自定义错题，但没有指定题目", "确定");
                             });

                             return false;
                         }
                         var subTitleIds = homework.data.Select(x => (x as TitleId).subtitle_id).ToList();
                         var subTitles = db.GetSubTitleListFromSubTitleIds(subTitleIds).Result;
                         homework.total_score = subTitles.Sum(x => x.Value);
                         homework.title_count = subTitleIds.Count;
                     }
                     else
                     {
                         homework.is_custom = 0;
                     }
                     if (string.IsNullOrEmpty(homework.AttachData.Name))
                     {
                         homework.homework_name = HomeworkInfo.GetDefaultName(2, homework.course_id, 0, homework.is_custom == 1, homework.data.Count
                              , -1);
                     }
                     else
                     {
                         homework.homework_name = homework.AttachData.Name;
                     }
                     SendData.SendHomeworkData.homework.Add(homework);
                 }
                 // is_custom and classhour are reset whether or not Talkie is selected. Its data
                 // holds only the Id of the chosen item, and that item's Value feeds the default
                 // name.
                 homework = SendData.SendHomeworkData.Talkie;
                 homework.is_custom = 0;
                 homework.classhour = -1;
                 if (homework.AttachData != null && homework.AttachData.IsSelected)
                 {
                     homework.data.Clear();
                     homework.data.Add(homework.AttachData.ListItems1[homework.AttachData.SelectedIndex1].Id);
                     if (string.IsNullOrEmpty(homework.AttachData.Name))
                     {
                         homework.homework_name = HomeworkInfo.GetDefaultName(7, homework.course_id, 0, false, 0, 0,
                             homework.AttachData.ListItems1[homework.AttachData.SelectedIndex1].Value);
                     }
                     else
                     {
                         homework.homework_name = homework.AttachData.Name;
                     }
                     SendData.SendHomeworkData.homework.Add(homework);
                 }
                 if (SendData.SendHomeworkData.homework.Count == 0)
                 {
                     Device.BeginInvokeOnMainThread(async () =>
                     {
                         await DisplayAlert("提示", "没有选择任何练习类型", "确定");
                     });
                     return false;
                 }
                 // The payload is JSON, encoded as UTF-8 bytes and then Base64, and sent as the
                 // "data" field. Reset runs only after success, so a failed send keeps the
                 // teacher's choices.
                 var data = JsonConvert.SerializeObject(SendData.SendHomeworkData);
                 var byteArray = Encoding.UTF8.GetBytes(data);
                 data = Convert.ToBase64String(byteArray, 0, byteArray.Length);
                 var result = RestService.SendRequest(new Dictionary<string, string>
                 {
                     { "data" ,data}
                 }, "homework", "send_homework", false, null).Result;
                 if (result.Code == RequestResultCode.Success)
                 {
                     SendData.SendHomeworkData.Reset();
                     ToastManager.ShowNormal("练习发送成功");
                     return true;
                 }
                 else
                 {
                     Device.BeginInvokeOnMainThread(async () =>
                     {
                         await DisplayAlert("错误", result.Data.ToString(), "确定");
                     });
                     return false;
                 }
             });
        }
    }
}
