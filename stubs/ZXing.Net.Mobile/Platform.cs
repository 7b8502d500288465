// Stand-in for ZXing.Net.Mobile (not served here): scanning options and the Android entry points, which need nothing on this device.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();

        public int DelayBetweenContinuousScans { get; set; }

        public int InitialDelayBeforeAnalyzingFrames { get; set; }
    }
}

namespace ZXing.Net.Mobile.Android
{
    /// <summary>The camera permission: the device's typed-in scanner needs none, so it is granted.</summary>
    public static class PermissionsHandler
    {
        public static Task<bool> RequestPermissionsAsync()
        {
            return Task.FromResult(true);
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}
