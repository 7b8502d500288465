/*
 * Shows a web view page with back and refresh buttons, setting the buttons' top margins to clear
 * the safe area and hiding refresh on iOS. Both the hardware back button and the back tap go
 * through Exit, which raises unloading on the web view and then runs the view model's close
 * command. Refresh reloads the web view.
 */
using System;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class WebPage : ContentPageBase<WebViewModel>
    {
        public WebPage ()
        {
            InitializeComponent ();

            var backMargin = this._backBtn.Margin;
            // The larger value wins: an XAML top of 10 with a safe margin of 20 gives 20.
            backMargin.Top = Math.Max(CommonConstant.SafeTopMargin, backMargin.Top);
            if (Device.RuntimePlatform == Device.iOS) {
                this._refreshBtn.IsVisible = false;
                backMargin.Left = 35;
            }
            this._backBtn.Margin = backMargin;

            var closeMargin = _refreshBtn.Margin;
            closeMargin.Top = Math.Max(CommonConstant.SafeTopMargin, closeMargin.Top);
            this._refreshBtn.Margin = closeMargin;

            // On Android the font is named by file, then family after '#'.
            this._back.FontFamily = this._refresh.FontFamily = Device.RuntimePlatform == Device.Android ? "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets" : "Segoe MDL2 Assets";
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true stops the default back navigation, because Exit closes the page.
            if (this.ViewModel != null) {
                this.Exit();
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void Back_Tapped(object sender, EventArgs e)
        {
            this.Exit();
        }

        private void Exit() {
            // The web view gets unloading before the close command runs.
            this._webView.RaiseUnloading();
            this.ViewModel.CloseCommand.Execute(null);
        }

        private void Refresh_Tapped(object sender, EventArgs e)
        {
            this._webView.Reload();
        }
    }
}
