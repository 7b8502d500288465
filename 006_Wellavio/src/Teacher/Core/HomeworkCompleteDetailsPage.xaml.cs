/*
 * Popup page for completed homework details, shown wrapped in a navigation page, whose hardware
 * back button runs the view model's close command instead of the default back handling.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeworkCompleteDetailsPage : PopupPageBase<HomeworkCompleteDetailsViewModel>
    {
        public HomeworkCompleteDetailsPage()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so closing is left to
                // ClosedCommand.
                return true;
            }
            // With no view model bound, the default back handling applies.
            return base.OnBackButtonPressed();
        }
    }
}
