/*
 * Popup page, shown inside a navigation page, that sends hardware back presses to its view model's
 * close command.
 */
using Wellavio.Shared.Core;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class TransferClassPage : PopupPageBase<TransferClassViewModel>
    {
        public TransferClassPage()
        {
            InitializeComponent();
        }


        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true stops default back navigation from also running; with no view
                // model, base handling applies.
                return true;
            }
            return base.OnBackButtonPressed();
        }

    }
}
