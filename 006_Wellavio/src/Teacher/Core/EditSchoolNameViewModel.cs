/*
 * Edits a name in a popup: Prepare seeds SchoolName with the caller's string, ConfirmCommand
 * checks it, sends it to the teacher/man_team endpoint with op 1, and closes with the accepted
 * name, while ClosedCommand closes with null so the caller can tell a cancel from a change.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Wellavio.Shared.Core.CommandExtension;

namespace Wellavio.Teacher.Core
{
    public class EditSchoolNameViewModel : PopupNavigateViewModelBase<string, string>
    {
        public string SchoolName
        {
            get => schoolName;
            set
            {
                // Equal values return early, so no PropertyChanged is raised when the bound entry
                // echoes the same text back.
                if (string.Equals(schoolName, value))
                {
                    return;
                }

                schoolName = value;

                RaisePropertyChanged(() => SchoolName);
            }
        }

        private string schoolName = string.Empty;

        public EditSchoolNameViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public override void Prepare(string parameter)
        {
            SchoolName = parameter;
        }

        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close(null);
            b.SetResult(true);
        });

        public ICommand ConfirmCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // An empty or rejected name stops here with an alert describing the expected format,
            // and no request is sent.
            if (string.IsNullOrEmpty(SchoolName) || !CommonConstant.CheckName(SchoolName))
            {
                await DisplayAlert("", "教务组名称格式错误（2-15位汉字、字母或数字）", "确定");
                b.SetResult(true);
                return;
            }

            var result = await RestService.SendRequest(new Dictionary<string, string>
            {
                { "op", "1" },
                { "name", SchoolName }
            }, "teacher", "man_team");

            // Only a successful reply closes the popup with the new name; on failure the popup
            // stays open and shows the server's message.
            if (result.Code == RequestResultCode.Success)
            {
                await Close(SchoolName);
            }
            else
            {
                await DisplayAlert("", result.Data.ToString(), "确定");
            }

            b.SetResult(true);
        });
    }
}
