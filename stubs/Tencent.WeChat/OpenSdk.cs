// Stand-in for the Tencent WeChat OpenSDK (not served here): WeChat is not installed, so requests are not sent and no answer comes.
using Android.Content;
using Android.Runtime;
using Com.Tencent.MM.Opensdk.Modelbase;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Constants
{
    [Register("com/tencent/mm/opensdk/constants/ConstantsAPI", DoNotGenerateAcw = true)]
    public class ConstantsAPI : Java.Lang.Object
    {
        public const int CommandPayByWx = 5;
    }
}

namespace Com.Tencent.MM.Opensdk.Modelbase
{
    [Register("com/tencent/mm/opensdk/modelbase/BaseReq", DoNotGenerateAcw = true)]
    public abstract class BaseReq : Java.Lang.Object
    {
        public abstract int Type { get; }
    }

    [Register("com/tencent/mm/opensdk/modelbase/BaseResp", DoNotGenerateAcw = true)]
    public abstract class BaseResp : Java.Lang.Object
    {
        /// <summary>0 is success; anything else is a failure or a cancel.</summary>
        public int errCode;

        public abstract int Type { get; }
    }
}

namespace Com.Tencent.MM.Opensdk.Modelpay
{
    [Register("com/tencent/mm/opensdk/modelpay/PayReq", DoNotGenerateAcw = true)]
    public class PayReq : BaseReq
    {
        public string AppId { get; set; }
        public string PartnerId { get; set; }
        public string PrepayId { get; set; }
        public string PackageValue { get; set; }
        public string NonceStr { get; set; }
        public string TimeStamp { get; set; }
        public string Sign { get; set; }

        public override int Type => Com.Tencent.MM.Opensdk.Constants.ConstantsAPI.CommandPayByWx;
    }
}

namespace Com.Tencent.MM.Opensdk.Openapi
{
    public interface IWXAPIEventHandler : IJavaObject, IJavaPeerable
    {
        void OnReq(BaseReq req);
        void OnResp(BaseResp resp);
    }

    public interface IWXAPI : IJavaObject, IJavaPeerable
    {
        bool IsWXAppInstalled { get; }
        bool RegisterApp(string appId);
        bool HandleIntent(Intent intent, IWXAPIEventHandler handler);
        bool SendReq(BaseReq req);
    }

    [Register("com/tencent/mm/opensdk/openapi/WXAPIFactory", DoNotGenerateAcw = true)]
    public class WXAPIFactory : Java.Lang.Object
    {
        /// <summary>
        /// The context and appId are ignored, and each call returns a new object that answers false
        /// to every call, whatever the device has installed.
        /// </summary>
        public static IWXAPI CreateWXAPI(Context context, string appId) => new WXApi();

        /// <summary>WeChat is not installed: nothing is sent and no intent carries an answer from it.</summary>
        sealed class WXApi : Java.Lang.Object, IWXAPI
        {
            public bool IsWXAppInstalled => false;
            public bool RegisterApp(string appId) => false;
            public bool HandleIntent(Intent intent, IWXAPIEventHandler handler) => false;
            public bool SendReq(BaseReq req) => false;
        }
    }
}
