/*
 * Routes the back button to the view model's closed command, using default back handling only
 * while no view model is attached.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class StudentInformationPage : ContentPageBase<StudentInformationViewModel>
    {
        public StudentInformationPage()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the press handled, so the default back navigation does not
                // also run.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
