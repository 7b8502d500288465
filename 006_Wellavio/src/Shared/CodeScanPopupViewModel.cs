/*
 * View model for the scan popup. The caller passes the QRCodeType to scan for, and Prepare picks
 * the prompt text and a square scan-frame size for that type. A scan result closes the popup and
 * returns the type together with the decoded text. Back closes it with a null result.
 */
using System;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using ZXing;

namespace Wellavio.Shared
{
    public class CodeScanPopupViewModel : PopupNavigateViewModelBase<QRCodeType, CodeScanResult>
    {
        /// <summary>
        /// Set in Prepare and copied into the returned result, so the caller learns which kind of
        /// code was requested.
        /// </summary>
        private QRCodeType _scanningType;

        #region --属性--

        private string tipMessage = "请将用户二维码置于扫描框内";

        public string TipMessage
        {
            get => tipMessage;
            set
            {
                if (string.Equals(tipMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                tipMessage = value;
                RaisePropertyChanged(nameof(TipMessage));
            }
        }

        private double scanViewWidth;

        public double ScanViewWidth
        {
            get => scanViewWidth;
            set
            {
                if (scanViewWidth == value)
                {
                    return;
                }
                scanViewWidth = value;
                RaisePropertyChanged(nameof(ScanViewWidth));
            }
        }

        private double scanViewHeight;

        public double ScanViewHeight
        {
            get => scanViewHeight;
            set
            {
                if (scanViewHeight == value)
                {
                    return;
                }
                scanViewHeight = value;
                RaisePropertyChanged(nameof(ScanViewHeight));
            }
        }

        #endregion

        #region --构造--

        public CodeScanPopupViewModel(IMvxNavigationService navigationService)
            : base(navigationService)
        {
        }

        #endregion

        #region --重写--
        public override void Prepare(QRCodeType parameter)
        {
            _scanningType = parameter;
            // Types other than Card and UserAccount keep the default user prompt and leave both
            // frame sizes at zero.
            if (_scanningType == QRCodeType.Card)
            {
                TipMessage = "请将充值卡条形码置于扫描框内";
                // This gives a square frame at 80% of the screen width; for example, a width of
                // 400 gives 320 by 320.
                ScanViewHeight =  ScanViewWidth = CommonConstant.ScreenWidth * 0.8;
            }
            else if (_scanningType == QRCodeType.UserAccount)
            {
                // This gives a square frame sized from the screen height; for example, 700 / 3.5
                // gives 200 by 200.
                var valueTemp = CommonConstant.ScreenHeight / 3.5;
                ScanViewWidth = ScanViewHeight = valueTemp;
            }
        }
        #endregion

        #region --命令--
        public ICommand BackCommand
        {
            get
            {
                // A new command is built on each get, and the task source is completed only after
                // Close has finished.
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await Close(null);
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand ScanResultCommand
        {
            get
            {
                // The close is posted to the main thread, so it runs on the UI thread whatever
                // thread raises the command; result.Text becomes CodeContent.
                return new Command<Result>(result =>
                    Device.BeginInvokeOnMainThread(async () =>
                        await Close(new CodeScanResult()
                        {
                            CodeType = _scanningType,
                            CodeContent = result.Text
                        })));
            }
        }
        #endregion
    }
}
