/*
 * Popup page, wrapped in a navigation page, that sends the hardware back button to the view
 * model's cancel command when one is bound.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperResetStudentNamePage : PopupPageBase<SuperResetStudentNameViewModel>
    {
        public SuperResetStudentNamePage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CancelCommand.Execute(null);
                // Returning true marks the press as handled, so the default back navigation is
                // skipped.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
