/*
 * Lists the selected class's mistake questions and lets a teacher choose which of them to assign
 * before sending homework. Initialize reads the course id from the shared
 * SendData.SendHomeworkData.Mistake and starts loading the list in the background. Questions
 * already in Mistake.data are marked assigned once loaded. Opening a question navigates to the
 * exercise screen and copies its returned state back onto the list. Closing or sending writes the
 * assigned questions back into Mistake.data, and sending also checks them against
 * AttachData.IsSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class MistakePreviewViewModel : NavigateViewModelBase
    {
        /// <summary>
        /// Course id read from the shared mistake data in Initialize and passed as CourseID
        /// whenever an exercise is opened.
        /// </summary>
        private int _courseId;
        private List<TeacherWorkbookMistake> mistakeList;
        public List<TeacherWorkbookMistake> MistakeList
        {
            get => mistakeList;
            set
            {
                // List does not override Equals, so this is a reference check: assigning a new
                // list always raises the change, while assigning the same instance does not.
                if (Equals(mistakeList, value)) return;
                mistakeList = value;
                RaisePropertyChanged(() => MistakeList);
            }
        }

        private bool isVisible;
        public bool IsVisible
        {
            get => isVisible;
            set
            {
                if (isVisible == value) return;
                isVisible = value;
                RaisePropertyChanged(() => IsVisible);
            }
        }

        private string titleInfo;
        public string TitleInfo
        {
            get => titleInfo;
            set
            {
                if (String.Equals(titleInfo, value, StringComparison.Ordinal)) return;
                titleInfo = value;
                RaisePropertyChanged(() => TitleInfo);
            }
        }

        private string headerInfo;
        public string HeaderInfo
        {
            get => headerInfo;
            set
            {
                if (String.Equals(headerInfo, value, StringComparison.Ordinal)) return;
                headerInfo = value;
                RaisePropertyChanged(() => HeaderInfo);
            }
        }

        public MistakePreviewViewModel(IMvxNavigationService service) : base(service)
        {
            TitleInfo = "错题列表";
        }

        /// <summary>
        /// LoadMistake is async void and is not awaited, so Initialize finishes before the list
        /// arrives and MistakeList stays null until then, which is why the commands check it for
        /// null.
        /// </summary>
        public override Task Initialize()
        {
            var mistake = SendData.SendHomeworkData.Mistake;
            _courseId = mistake.course_id;
            LoadMistake();
            return base.Initialize();
        }

        private async void LoadMistake()
        {
            MistakeList = await Task.Run(async () =>
             {
                 // The "cid" parameter is the id of the class selected on the class screen, so the
                 // list covers that class and not the course.
                 var classId = ToClassViewModel.SelectedClass.Id;
                 var mistakeList = new List<TeacherWorkbookMistake>();
                 var result = await RestService.SendRequest(new Dictionary<string, string>
                 {
                     { "type", "1" },
                     { "cid", classId.ToString() },
                     {"ignor_rate","1" }
                 }, "homework", "get_mistake");
                 if (result.Code == RequestResultCode.Success)
                 {
                     // Empty data leaves the empty list in place, so the screen shows no questions
                     // rather than trying to parse nothing.
                     if (!string.IsNullOrEmpty(result.Data.ToString()))
                     {
                         // Duplicates by SubTitleId are dropped, keeping the first one, and the
                         // rest are sorted by unit descending, then subtitle ascending; for
                         // example (unit 1, sub 5), (2, 9), (2, 3), (1, 5) becomes (2, 3), (2, 9),
                         // (1, 5).
                         mistakeList = JsonConvert
                             .DeserializeObject<List<TeacherWorkbookMistake>>(
                                 result.Data.ToString())
                             .Distinct(new TeacherWorkbookMistakeComparer()).OrderByDescending(x => x.UnitId)
                             .ThenBy(x => x.SubTitleId)
                             .ToList();
                     }
                 }
                 else
                 {
                     // On a failed request the response data is shown as the message and loading
                     // goes on with the empty list.
                     await DisplayAlert("错误", result.Data.ToString(), "确定");
                 }
                 // Restores earlier choices: each loaded question whose SubTitleId is already in
                 // the shared selection starts out as assigned.
                 var existTitleList = SendData.SendHomeworkData.Mistake.data
                     .Select(x => x as TitleId).ToList();
                 foreach (var item in mistakeList)
                 {
                     if (existTitleList.Any(x => x.subtitle_id == item.SubTitleId))
                     {
                         item.ExerciseState = ExerciseStateType.assigned;
                     }
                 }
                 return mistakeList;
             });
        }

        /// <summary>
        /// 进入练习界面
        /// </summary>
        public ICommand OpenExerciseItemCommand
        {
            // Each read of the property builds a new command.
            get =>
                new FreshAwaitCommand(async (item, tcs) =>
                {
                    if (item is TeacherWorkbookMistake currentItem)
                    {
                        // Opens the exercise screen with a one-item list for this question; the
                        // result is null unless the screen returns an ExerciseItem.
                        var navResult = await NavigationService.Navigate<ExerciseViewModel, HomeworkType, object>(new HomeworkType
                        {
                            Type = 2,
                            CourseID = _courseId,
                            StartIndex = 0,
                            Items = new List<ExerciseItem>
                                {
                                    new ExerciseItem
                                        {
                                            Index = 1,
                                            ID = currentItem.SubTitleId,
                                            TitleID = currentItem.TitleId,
                                            ExerciseIcon = CommonConstant.RESOURCE_PATH_WORKBOOK +
                                                           currentItem.TitleItem.Thumb,
                                            ExerciseTitle = currentItem.Description,
                                            ExerciseState = currentItem.ExerciseState
                                        }
                                }
                        }) as ExerciseItem;
                        await Task.Delay(500);
                        DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
                        if (navResult != null)
                        {
                            // The returned state is written onto the matching list entry by
                            // SubTitleId, so the next UpdateCustomState sees whether the question
                            // was assigned.
                            var memResult = MistakeList.First(x => x.SubTitleId == navResult.ID);
                            memResult.ExerciseState = navResult.ExerciseState;
                        }

                    }
                    // The completion source is set on every path, including when the parameter is
                    // not a mistake item, so the awaiting command always finishes.
                    tcs.SetResult(true);
                });
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        public ICommand ClosedCommand
        {
            get =>
                new FreshAwaitCommand(async (a, b) =>
                {
                    // Saves the current marks into the shared selection before leaving, so choices
                    // made here survive the close.
                    UpdateCustomState();
                    await Close();
                    b.SetResult(true);
                });
        }

        /// <summary>
        /// 发送到班级命令
        /// </summary>
        public ICommand SendToClassButtonCommand
        {
            get =>
                new FreshAwaitCommand(async (item, tcs) =>
                {
                    // True when the list is loaded and a question is marked as assigned. It stays
                    // false while the list is still null.
                    var mistakeState = MistakeList != null && MistakeList.Any(x => x.ExerciseState == ExerciseStateType.assigned);

                    // If the custom-mistake option is on but no question is assigned, the user
                    // stays on this screen. If it is off but some questions are assigned, it is
                    // switched on.
                    if (SendData.SendHomeworkData.Mistake.AttachData.IsSelected)
                    {
                        //选中
                        if (!mistakeState)
                        {
                            await DisplayAlert("错误", @"您选择了自定义错题，但没有指定题目", "确定");
                            tcs.SetResult(true);
                            return;
                        }
                    }
                    else
                    {
                        //未选中
                        if (mistakeState)
                        {
                            SendData.SendHomeworkData.Mistake.AttachData.IsSelected = true;
                        }
                    }
                    // The selection is saved before closing and moving to the send screen, so that
                    // screen reads the updated list.
                    UpdateCustomState();

                    await Close();
                    await NavigationService.Navigate<SendToClassViewModel>();
                    tcs.SetResult(true);
                });
        }

        private void UpdateCustomState()
        {
            // Until the list has loaded there is nothing to replace the shared selection with, so
            // it is kept as it was.
            if (MistakeList == null)
            {
                return;
            }
            var mistake = SendData.SendHomeworkData.Mistake;
            // The whole shared selection is replaced, not merged; for example, with three
            // questions marked before and one unmarked here, two remain afterwards.
            mistake.data.Clear();
            mistake.data.AddRange(MistakeList.Where(x => x.ExerciseState == ExerciseStateType.assigned)
                .Select(x => new TitleId { title_id = x.TitleId, subtitle_id = x.SubTitleId }).Cast<object>());
        }

        /// <summary>
        /// 检验是否可以继续选择
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CheckCanChoice()
        {
            // Further choices are allowed only while the custom-mistake option is ticked;
            // otherwise an alert asks for it and false is returned.
            if (!SendData.SendHomeworkData.Mistake.AttachData.IsSelected)
            {
                await DisplayAlert("错误", "请勾选“确认并布置其他练习”", "确定");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Treats two mistakes as the same question when their SubTitleId matches; the hash uses
        /// the same field so that Distinct groups them consistently.
        /// </summary>
        class TeacherWorkbookMistakeComparer : IEqualityComparer<TeacherWorkbookMistake>
        {

            public bool Equals(TeacherWorkbookMistake x, TeacherWorkbookMistake y)
            {
                return x.SubTitleId == y.SubTitleId;
            }

            public int GetHashCode(TeacherWorkbookMistake obj)
            {
                return obj.SubTitleId.GetHashCode();
            }
        }
    }

    public class MistakeRecorderSubViewModel
    {
        public string Tag { get; set; }
        /// <summary>
        /// GroupKey starts as an empty string rather than null, while Tag starts as null.
        /// </summary>
        public string GroupKey { get; set; } = string.Empty;
    }
}
