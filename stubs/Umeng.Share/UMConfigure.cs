// Stand-in for Umeng common SDK setup (not served here): there is no Umeng service to set up.
using Android.Content;
using Android.Runtime;

namespace Com.Umeng.Commonsdk
{
    [Register("com/umeng/commonsdk/UMConfigure", DoNotGenerateAcw = true)]
    public class UMConfigure : Java.Lang.Object
    {
        public const int DeviceTypePhone = 1;

        public static void Init(Context context, string appkey, string channel, int deviceType, string pushSecret) { }
    }
}
