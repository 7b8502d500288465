// Stand-in for ZXing.Net.Mobile.Forms (not served here): the camera is the device's, so the scanner takes a code typed into its entry.
using System.Windows.Input;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    /// <summary>
    /// Does nothing in this stub, unlike ZXing.Net.Mobile, which asks the camera to focus.
    /// </summary>
    public class ZXingScannerView : ContentView
    {
        public delegate void ScanResultDelegate(Result result);

        public static readonly BindableProperty ScanResultCommandProperty = BindableProperty.Create(
            nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView), null);

        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(
            nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty IsAnalyzingProperty = BindableProperty.Create(
            nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);

        public event ScanResultDelegate OnScanResult;

        public ZXingScannerView()
        {
            var entry = new Entry { Placeholder = "scan: type the code" };
            entry.Completed += (s, e) =>
            {
                var text = entry.Text;
                entry.Text = string.Empty;
                if (!string.IsNullOrEmpty(text))
                    Scanned(text);
            };
            Content = entry;
        }

        public MobileBarcodeScanningOptions Options { get; set; } = new MobileBarcodeScanningOptions();

        public ICommand ScanResultCommand
        {
            get { return (ICommand)GetValue(ScanResultCommandProperty); }
            set { SetValue(ScanResultCommandProperty, value); }
        }

        public bool IsScanning
        {
            get { return (bool)GetValue(IsScanningProperty); }
            set { SetValue(IsScanningProperty, value); }
        }

        public bool IsAnalyzing
        {
            get { return (bool)GetValue(IsAnalyzingProperty); }
            set { SetValue(IsAnalyzingProperty, value); }
        }

        public bool IsTorchOn { get; private set; }

        /// <summary>
        /// Only flips IsTorchOn here, while the library also switches the camera's torch on or off.
        /// </summary>
        public void ToggleTorch()
        {
            IsTorchOn = !IsTorchOn;
        }

        public void AutoFocus()
        {
        }

        public void AutoFocus(int x, int y)
        {
        }

        /// <summary>A code read while the camera is scanning and analyzing goes to OnScanResult and ScanResultCommand.</summary>
        void Scanned(string text)
        {
            if (!IsScanning || !IsAnalyzing)
                return;
            var formats = Options?.PossibleFormats;
            var format = formats != null && formats.Count > 0 ? formats[0] : BarcodeFormat.QR_CODE;
            var result = new Result(text, null, null, format);
            OnScanResult?.Invoke(result);
            var command = ScanResultCommand;
            if (command != null && command.CanExecute(result))
                command.Execute(result);
        }
    }
}
