/*
 * Drives a popup that scans a card or user code and returns what it read to the caller, together
 * with the JSON shapes used for scan-related server data. The caller passes a QRCodeType into
 * Prepare, which picks the tip text and a square scan-frame size. A decoded ZXing Result then
 * closes the popup with a CodeScanResult. Closing through BackCommand returns null instead.
 */
using System;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Core.Services;
using Wellavio.Teacher.Core.Model;
using Xamarin.Forms;
using ZXing;

namespace Wellavio.Teacher.Core
{
    public class CodeScanResult
    {
        public QRCodeType CodeType { get; set; }
        public string CodeContent { get; set; }=string.Empty;
    }

    /// <summary>
    /// Json.NET maps the "type" and "data" keys here. Because Data is typed object, it is
    /// deserialized as a raw JSON token rather than a typed model. When Data is null, it is left
    /// out on serialization.
    /// </summary>
    public class ScanCodeServerResult
    {
        [JsonProperty(PropertyName = "type")]
        public CodeOperationType CodeType { get; set; }

        [JsonProperty(PropertyName = "data",NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }

    }

    /// <summary>
    /// Videos and Contents are omitted from serialized JSON when they are null.
    /// </summary>
    public class ServerQrCodeData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }
        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public System.Collections.Generic.List<QrCodeVideo> Videos { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public System.Collections.Generic.List<QrCodeContent> Contents { get; set; }
    }

    public class QrCodeVideo
    {
        [JsonProperty(PropertyName = "video_id")]
        public string VideoId { get; set; }
        public string Name { get; set; }
    }

    public class QrCodeContent
    {
        [JsonProperty(PropertyName = "content_type")]
        public int ContentType { get; set; }
        public string Content { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string Note { get; set; }
    }

    public class CodeScanPopupViewModel : PopupNavigateViewModelBase<QRCodeType, CodeScanResult>
    {
        private QRCodeType _scanningType;
        /// <summary>
        /// This is 0 until the first scan result arrives and then 1. Nothing resets it, so one
        /// view-model instance delivers at most one result.
        /// </summary>
        private int _scanHandled;
        private string _tipMessage = "请将用户二维码置于扫描框内";
        public string TipMessage
        {
            get => _tipMessage;
            set
            {
                if (string.Equals(_tipMessage,value))
                    return;
                _tipMessage = value;
                RaisePropertyChanged(()=>TipMessage);
            }
        }


        private double _scanViewWidth;

        public double ScanViewWidth
        {
            get => _scanViewWidth;
            set
            {
                // Treats differences below float.Epsilon as equal, which avoids change events for
                // identical sizes.
                if(Math.Abs(_scanViewWidth-value)<float.Epsilon)
                    return;
                _scanViewWidth=value;
                RaisePropertyChanged(()=> ScanViewWidth);
            }
        }

        private double _scanViewHeight;

        public double ScanViewHeight
        {
            get => _scanViewHeight;
            set
            {
                if(Math.Abs(_scanViewHeight-value)<float.Epsilon)
                    return;
                
                _scanViewHeight = value;
                RaisePropertyChanged(()=> ScanViewHeight);
            }
        }

        public CodeScanPopupViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        public override void Prepare(QRCodeType parameter)
        {
            _scanningType=parameter;
            // For a card, the frame is square at 80% of the screen width; for example, a width of
            // 400 gives 320 × 320.
            if (_scanningType == QRCodeType.Card)
            {
                TipMessage = "请将充值卡条形码置于扫描框内";
                ScanViewHeight = ScanViewWidth = CommonConstant.ScreenWidth * 0.8;
            }
            else if (_scanningType == QRCodeType.UserAccount)
            {
                // For a user account, the frame is square at one 3.5th of the screen height; for
                // example, a height of 700 gives 200 × 200. Any other type keeps the default tip
                // and a 0 × 0 frame.
                var width = CommonConstant.ScreenHeight / 3.5;
                ScanViewWidth = ScanViewHeight = width;
            }
        }

        /// <summary>
        /// The expression body creates a new command on every read. A null close result tells the
        /// caller that nothing was scanned.
        /// </summary>
        public ICommand BackCommand => new FreshAwaitCommand(async (obj, cmpl) =>
        {
            await Close(null);
            cmpl.SetResult(true);
        });


        public ICommand ScanResultCommand => new Command<Result>(result =>
        {
            // Only the first decoded result closes the popup.
            if (System.Threading.Interlocked.Exchange(ref _scanHandled, 1) == 1)
                return;
            // The close is posted to the main thread with the first result's text and the type
            // captured in Prepare.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Close(new CodeScanResult(){CodeType = _scanningType,CodeContent = result.Text});
            });
        });
    }
}
