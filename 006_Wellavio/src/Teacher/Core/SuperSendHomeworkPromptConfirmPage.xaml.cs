/*
 * Popup confirmation page, wrapped in a navigation page, that turns the hardware back button into
 * its view model's cancel command.
 */
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperSendHomeworkPromptConfirmPage : PopupPageBase<SuperSendHomeworkPromptConfirmViewModel>
    {
        public SuperSendHomeworkPromptConfirmPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CancelCommand.Execute(null);
                // Returning true marks the press as handled, so default back navigation does not
                // also run.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
