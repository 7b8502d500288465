/*
 * Code-scanning popup page that keeps the zxing scanner running only while the page is shown,
 * stopping it when the page disappears, when a result arrives or on a tap, and hands the hardware
 * back button to the view model's close command.
 */
using Wellavio.Shared.Core;

namespace Wellavio.Shared
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class CodeScanPopupPage : PopupPageBase<CodeScanPopupViewModel>
    {
        public CodeScanPopupPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.BackCommand.Execute(null);
                // Returning true consumes the back press, so the view model's close handles it
                // instead of the default back navigation.
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void zxing_OnScanResult(ZXing.Result result)
        {
            zxing.IsScanning = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            zxing.IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            zxing.IsScanning = false;
        }

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            zxing.IsScanning = false;
        }
    }
}
