/*
 * Popup page for adding a teacher, shown wrapped in a navigation page, that sends the hardware
 * back button to its view model's close command.
 */
using Wellavio.Shared.Core;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class AddTeacherPage : PopupPageBase<AddTeacherViewModel>
    {
        public AddTeacherPage()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the press as handled, so the default back navigation does
                // not also run.
                return true;
            }
            // With no view model bound, the default back behaviour applies.
            return base.OnBackButtonPressed();
        }
    }
}
