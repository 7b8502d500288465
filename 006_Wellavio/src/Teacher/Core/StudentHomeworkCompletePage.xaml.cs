/*
 * Popup page shown inside a navigation page without animation, which sends the hardware back
 * button to its view model's close command.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true, Animated = false)]
    
    
    public partial class StudentHomeworkCompletePage : PopupPageBase<StudentHomeworkCompleteViewModel>
    {
        public StudentHomeworkCompletePage()
        {
            InitializeComponent();

        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {

                ViewModel.ClosedCommand.Execute(null);

                // Returning true marks the back press as handled, so default back navigation does
                // not also run.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
