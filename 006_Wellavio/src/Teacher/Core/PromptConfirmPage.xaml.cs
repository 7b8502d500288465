/*
 * Popup page for the prompt-confirm view model that sends the hardware back button to the view
 * model's cancel command, and falls back to default back handling when no view model is bound.
 */
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Pages;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromptConfirmPage : PopupPageBase<PromptConfirmViewModel>
    {
        public PromptConfirmPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CancelCommand.Execute(null);
                // Returning true marks the press as handled, so the base back behaviour is
                // skipped.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
