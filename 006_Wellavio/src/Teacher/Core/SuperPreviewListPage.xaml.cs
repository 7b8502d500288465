/*
 * Code-behind for a page wrapped in a navigation page; it loads its layout and sends the hardware
 * back button to the view model's ClosedCommand instead of popping directly.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperPreviewListPage : ContentPageBase<SuperPreviewListViewModel>
    {
        public SuperPreviewListPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Back goes through ClosedCommand like the header's arrow; true stops a second pop.
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            // With no view model attached there is no command to run, so the base back handling
            // applies.
            return base.OnBackButtonPressed();
        }
    }
}
