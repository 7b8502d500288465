/*
 * Popup page, wrapped in a navigation page when shown, that sends the hardware back button to its
 * view model's ClosedCommand.
 */
using Wellavio.Shared.Core;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class EditSchoolNamePage : PopupPageBase<EditSchoolNameViewModel>
    {
        public EditSchoolNamePage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so the default back handling
                // does not also run.
                return true;
            }
            // With no view model bound yet, default back handling applies.
            return base.OnBackButtonPressed();
        }
    }
}
