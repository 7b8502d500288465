/*
 * Shows the account registration view model in a page wrapped in a navigation page, and sends the
 * hardware back button to the view model's back command.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class RegisterAccountPage : ContentPageBase<RegisterAccountViewModel>
    {
        public RegisterAccountPage()
        {
            InitializeComponent();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            _zx.BarcodeOptions.Height = 600;
            _zx.BarcodeOptions.Width = 600;
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // Returning true after the command stops the platform from closing the page
                // itself; with no view model bound, default back handling applies.
                ViewModel.BackCommand.Execute(true);
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
