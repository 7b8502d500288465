/*
 * Popup page, shown inside a navigation page, whose back press goes to the view model's
 * ClosedCommand once a view model is bound.
 */
using Wellavio.Shared.Core;

namespace Wellavio.Shared
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class CourseContentSelectPage : PopupPageBase<CourseContentSelectViewModel>
    {
        public CourseContentSelectPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // ClosedCommand closes with a null result, which the caller reads as cancelled.
                ViewModel.ClosedCommand.Execute(null);
                // True marks the press as handled, so the base back handling does not also run.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
