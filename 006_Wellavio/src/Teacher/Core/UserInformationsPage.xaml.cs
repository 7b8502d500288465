/*
 * Shows a popup page that draws the view model's QR code value as a centered barcode image. The
 * image is built once, when the view model is set, and inserted at the front of the _codeContainer
 * layout. Its display size depends on the device idiom, and adding it clears the view model's
 * loading flag. The hardware back button runs the view model's close command.
 */
using Wellavio.Shared.Core;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class UserInformationsPage : PopupPageBase<UserInformationsViewModel>
    {
        ZXing.Net.Mobile.Forms.ZXingBarcodeImageView _zxing;


        public UserInformationsPage()
        {
            InitializeComponent();


        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // The null check means a repeated view model assignment does not insert a second
            // barcode.
            if (_zxing == null)
                SetQrCode();
        }

        void SetQrCode()
        {
            if (_zxing != null)
                return;

            // The literal "null" text is encoded unless the view model supplies a non-empty value.
            _zxing = new ZXing.Net.Mobile.Forms.ZXingBarcodeImageView
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                BarcodeFormat = ZXing.BarcodeFormat.QR_CODE,
                Aspect = Aspect.AspectFit,
                BarcodeValue = "null",
            };
            _zxing.BarcodeOptions.Margin = 1;
            // The barcode renders at 600 by 600 pixels, and AspectFit scales it down to fit the
            // 300 or 200 unit size request.
            _zxing.BarcodeOptions.Width = 600;
            _zxing.BarcodeOptions.Height = 600;

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                _zxing.HeightRequest = 300;
                _zxing.WidthRequest = 300;
            }
            else
            {
                _zxing.HeightRequest = 200;
                _zxing.WidthRequest = 200;
            }

            if (!string.IsNullOrEmpty(ViewModel.QRCodeValue))
                _zxing.BarcodeValue = ViewModel.QRCodeValue;

            // Index 0 puts the code ahead of the container's existing children.
            _codeContainer.Children.Insert(0, _zxing);

            ViewModel.IsLoading = false;
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // Returning true stops default back handling, so closing is left to the command.
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }
    }
}
