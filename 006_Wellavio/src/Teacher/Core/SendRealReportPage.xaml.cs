/*
 * Popup page that sends the back button through its view model's close command when a view model
 * is bound, and falls back to default handling otherwise.
 */
using Wellavio.Shared.Core;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendRealReportPage : Wellavio.Shared.Core.PopupPageBase<SendRealReportViewModel>
    {
        public SendRealReportPage()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so the platform does not also
                // pop the page and closing is left to ClosedCommand.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
