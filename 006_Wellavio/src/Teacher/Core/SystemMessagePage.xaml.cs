/*
 * Page wrapped in a navigation page whose back button runs the view model's close command when a
 * view model exists.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;
using Wellavio.Teacher.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class SystemMessagePage
    {
        public SystemMessagePage()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the press as handled, so the default back navigation is
                // skipped.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
