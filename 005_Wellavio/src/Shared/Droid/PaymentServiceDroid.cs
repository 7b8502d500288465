/*
 * Routes a payment request to the Alipay or WeChat Pay SDK binding according to ZhifuPlatform,
 * wrapping the caller's IPaymentCallback in SDK callback subclasses that forward the raw result
 * string tagged with its platform. The Alipay path passes data straight to the SDK along with the
 * current activity. The WeChat path parses data as JSON into WxpayServerData, stores those fields
 * and the callback in the static WePayStatics, and only then starts WXPayEntryActivity.
 */
using Android.Content;
using Com.Aimnext.PaymentSDK.Android;
using Newtonsoft.Json;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Dependency(typeof(Wellavio.Shared.Droid.PaymentServiceDroid))]
namespace Wellavio.Shared.Droid
{
    public class PaymentServiceDroid : IPaymentManager
    {
        /// <summary>
        /// Forwards the SDK's result string unchanged. A null callback is tolerated and the result
        /// is dropped.
        /// </summary>
        internal class AliPayCall : AliPayCallback
        {
            private IPaymentCallback _callback;

            public AliPayCall(IPaymentCallback callback)
            {
                _callback = callback;
            }

            public override void OnResult(string p0)
            {
                _callback?.OnResult(p0, ZhifuPlatform.Alipay);
            }
        }

        internal class WePayCall : WePayCallback
        {
            private IPaymentCallback _callback;

            public WePayCall(IPaymentCallback callback)
            {
                _callback = callback;
            }

            public override void OnResult(string p0)
            {
                _callback?.OnResult(p0, ZhifuPlatform.WechatPay);
            }
        }

        /// <summary>
        /// Newtonsoft matches JSON property names to these properties case-insensitively by
        /// default, so keys such as "appid" or "prepayid" also bind.
        /// </summary>
        internal class WxpayServerData
        {
            public string AppId { get; set; }
            public string PartnerId { get; set; }
            public string PrepayId { get; set; }
            public string NonceStr { get; set; }
            public string Timestamp { get; set; }
            public string Package { get; set; }
            public string Sign { get; set; }
        }

        /// <summary>
        /// Any platform value other than the two handled cases does nothing, and the callback is
        /// never invoked.
        /// </summary>
        public void OnPay(string data, ZhifuPlatform platform, IPaymentCallback callback)
        {
            switch (platform)
            {
                case ZhifuPlatform.Alipay:
                    Alipay(data, callback);
                    break;
                case ZhifuPlatform.WechatPay:
                    Wechatpay(data, callback);
                    break;
            }
        }

        private void Alipay(string data, IPaymentCallback callback)
        {
            AliPay.instance().Entry(data, Platform.CurrentActivity, new AliPayCall(callback));
        }

        private void Wechatpay(string data, IPaymentCallback callback)
        {
            // Malformed JSON throws here, before any static is touched, so the exception reaches
            // the caller of OnPay.
            var serverData = JsonConvert.DeserializeObject<WxpayServerData>(data);

            // Because the callback is held in a static, a second WeChat payment started before the
            // first returns replaces the first callback.
            WePayStatics.WEPAY_CALLBACK = new WePayCall(callback);
            WePayStatics.OPEN_PAY = true;

            WePayStatics.APP_ID = serverData.AppId;
            WePayStatics.PARTNER_ID = serverData.PartnerId;
            WePayStatics.PREPAY_ID = serverData.PrepayId;
            WePayStatics.PACKAGE = serverData.Package;
            WePayStatics.NONCE = serverData.NonceStr;
            WePayStatics.TIMESTAMP = serverData.Timestamp;
            WePayStatics.SIGN = serverData.Sign;
            Platform.CurrentActivity.StartActivity(typeof(com.only.wellavio.teacher.wxapi.WXPayEntryActivity));
        }
    }
}
