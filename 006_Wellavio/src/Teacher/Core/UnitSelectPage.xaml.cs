/*
 * Code-behind for a popup page bound to UnitSelectViewModel: the hardware back button is routed to
 * the view model's close command, and the OK button's corners are rounded to half its height
 * whenever the grid resizes.
 */
using Wellavio.Shared.Core;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnitSelectPage : PopupPageBase<UnitSelectViewModel>
	{
		public UnitSelectPage ()
		{
			InitializeComponent ();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press so that ClosedCommand closes the popup; with
            // no view model, the default handling applies.
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void Grid_SizeChanged(object sender, EventArgs e)
        {
            if (sender is Grid grid)
            {
                // Skips resize events before the grid has a real size; half the button height
                // gives fully rounded ends.
                if (grid.Height > 0 && grid.Width > 0)
                {
                    _btnOk.CornerRadius =(float)_btnOk.Height / 2;
                }
            }
        }
    }
}
