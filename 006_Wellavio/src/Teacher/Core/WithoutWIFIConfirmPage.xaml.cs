/*
 * Shows a popup confirmation page and sends the hardware back button to the view model's cancel
 * command.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WithoutWIFIConfirmPage : PopupPageBase<WithoutWIFIConfirmViewModel>
    {
        public WithoutWIFIConfirmPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CancelCommand.Execute(null);
                // Returning true consumes the press, so default back handling does not also pop
                // the page.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
