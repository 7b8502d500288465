/*
 * Popup settings page bound to a SettingViewModel: a hardware back press is routed to the view
 * model's ClosedCommand when one is bound, and a score-rule tap notifies the shared
 * PinchToZoomContainer.
 */
using System;
using MvvmCross.Forms.Views;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true, Animated = true)]
    public partial class SettingPage : PopupPageBase<SettingViewModel>
    {
        public SettingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the press handled, so Xamarin.Forms skips its default back
                // navigation and closing is left to ClosedCommand.
                return true;
            }
            // With no view model bound there is no command to run, so the default behaviour
            // applies.
            return base.OnBackButtonPressed();
        }

        void ScoreRuleBack_Tapped(object sender, EventArgs e)
        {
            Wellavio.Shared.Control.PinchToZoomContainer.ScaleChanged();
        }
    }
}
