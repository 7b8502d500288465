/*
 * Popup page, wrapped in a navigation page, that sends the hardware back button to its view
 * model's close command when a view model is bound.
 */
using Xamarin.Forms;
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class EducationalInformation : PopupPageBase<EducationalInformationViewModel>
    {
        public EducationalInformation()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the press as handled, so the base back behaviour does not
                // also run.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
