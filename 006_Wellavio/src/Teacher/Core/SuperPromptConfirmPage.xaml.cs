/*
 * Popup confirmation page that turns the hardware back button into the view model's cancel
 * command.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperPromptConfirmPage : PopupPageBase<SuperPromptConfirmViewModel>
    {
        public SuperPromptConfirmPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CancelCommand.Execute(null);
                // Returning true marks the press as handled, so default back navigation does not
                // also run; without a view model, the base handling applies.
                return true;
            }
            else
            {
                return base.OnBackButtonPressed();
            }
        }
    }
}
