/*
 * Lets the user pick one teacher from the team list and sends the comma-joined class ids received
 * through navigation to the server's class transfer call. Prepare stores the ids and Initialize
 * fills TeacherItems from the team teacher list. ItemTappedCommand marks the tapped teacher and
 * mirrors it in LastTappedTeacher, and TransferCommand reads that teacher together with the stored
 * ids after a confirmation prompt. MvvmCross calls Prepare before Initialize, so _classIds is set
 * before any command can run.
 */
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
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Hands the classes whose ids come joined with commas ("3,7") over to one teacher of the
    /// team; the server records it as a request to the dean.
    /// </summary>
    public class SuperTransferClassToTeacherViewModel : NavigateViewModelBase<string>
    {
        /// <summary>
        /// Sent unchanged as the cid field of the transfer request, for example "3,7". It is never
        /// split or checked here.
        /// </summary>
        private string _classIds;

        private ObservableCollection<TeacherInfo> _teacherItems = new ObservableCollection<TeacherInfo>();
        public ObservableCollection<TeacherInfo> TeacherItems
        {
            get => _teacherItems;
            set
            {
                // Equals compares the current collection with the new one, so assigning the same
                // instance raises no change and the list only rebinds when a new collection is
                // built.
                if (Equals(TeacherItems, value))
                    return;
                _teacherItems = value;
                RaisePropertyChanged(() => TeacherItems);
            }
        }

        private TeacherInfo _lastTappedTeacher;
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

        public SuperTransferClassToTeacherViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        public override void Prepare(string parameter)
        {
            _classIds = parameter;
        }

        public override async Task Initialize()
        {
            var result = await RestService.SendRequest(null, "teacher", "team_teacher_list");
            if (result.Code == RequestResultCode.Success)
            {
                // The payload is read as JSON text. A JSON null gives null, which becomes an empty
                // list so that TeacherItems is never set to null.
                var list = JsonConvert.DeserializeObject<ObservableCollection<TeacherInfo>>(result.Data.ToString()) ?? new ObservableCollection<TeacherInfo>();
                // Highest points come first, and Id breaks ties.
                TeacherItems = new ObservableCollection<TeacherInfo>(list.OrderByDescending(x => x.Points).ThenBy(x => x.Id));
            }
            else
            {
                // On failure the server's Data text goes into an alert and TeacherItems keeps its
                // old value, which is empty on first load. base.Initialize below still runs.
                await DisplayAlert("错误", $"获取教师列表出错:{result.Data.ToString()}", "确定");
            }
            await base.Initialize();
        }

        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // The chosen teacher is dropped before the page closes. The IsSelected flags on the
            // items are not reset here.
            LastTappedTeacher = null;
            await Close();
            b.SetResult(true);
        });

        /// <summary>
        /// The parameter is the tapped teacher. Tapping the selected teacher again clears the
        /// choice; otherwise only the tapped one stays marked.
        /// </summary>
        public ICommand ItemTappedCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            if (obj is TeacherInfo teacher)
            {
                // A second tap on the marked teacher turns it off and leaves no teacher chosen, so
                // TransferCommand will refuse to send.
                if (teacher.IsSelected)
                {
                    teacher.IsSelected = false;
                    LastTappedTeacher = null;
                }
                else
                {
                    // Every item is unmarked first, so tapping B after A leaves only B marked.
                    foreach (var item in TeacherItems)
                    {
                        item.IsSelected = false;
                    }
                    teacher.IsSelected = true;
                    LastTappedTeacher = teacher;
                }
            }
            // A parameter that is not a TeacherInfo falls through to here, so the command still
            // completes.
            tcs.SetResult(true);
        });

        public ICommand TransferCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // With no teacher chosen, no prompt is shown and no request is sent. The toast
            // explains why and the command completes early.
            if (LastTappedTeacher == null)
            {
                ToastManager.ShowError("请选择要转让的老师");
                tcs.SetResult(true);
                return;
            }
            var dialogResult = await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.Info, $"确认要将本班级转让给{LastTappedTeacher.Name}老师吗？"));
            // The request is sent only when the prompt is confirmed and has the Info type.
            // Cancelling leaves the page open with the choice kept.
            if (dialogResult.Result && dialogResult.Type == SuperTipType.Info)
            {
                // cid carries the stored id string as is and to carries the chosen teacher's Id,
                // for example cid "3,7" and to "12".
                var result = await RestService.SendRequest(new Dictionary<string, string>()
                {
                    {"cid", _classIds },
                    {"to", LastTappedTeacher.Id }
                }, "class", "transfer");
                if (result.Code == RequestResultCode.Success)
                {
                    // On success a result prompt is shown first, and the page closes after it
                    // returns.
                    await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, "操作成功，已发送至教务长"));
                    await Close();
                }
                else
                {
                    // On failure the server's Data text is shown and the page stays open, so
                    // another teacher can be tried.
                    await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, result.Data.ToString()));
                }
            }
            tcs.SetResult(true);
        });
    }
}
