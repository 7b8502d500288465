// Stand-in for the Aimnext payment SDK (not served here): Alipay and WeChat Pay never take a payment, they answer unpaid.
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Com.Tencent.MM.Opensdk.Modelpay;
using Com.Tencent.MM.Opensdk.Openapi;

namespace Com.Aimnext.PaymentSDK.Android
{
    /// <summary>The answer of a payment: the pay result text, empty when nothing was paid.</summary>
    [Register("com/aimnext/paymentsdk/android/AliPayCallback", DoNotGenerateAcw = true)]
    public abstract class AliPayCallback : Java.Lang.Object
    {
        public abstract void OnResult(string p0);
    }

    /// <summary>The answer of a WeChat payment: "0" when paid, empty otherwise.</summary>
    [Register("com/aimnext/paymentsdk/android/WePayCallback", DoNotGenerateAcw = true)]
    public abstract class WePayCallback : Java.Lang.Object
    {
        public abstract void OnResult(string p0);
    }

    [Register("com/aimnext/paymentsdk/android/AliPay", DoNotGenerateAcw = true)]
    public class AliPay : Java.Lang.Object
    {
        static readonly AliPay current = new AliPay();

        AliPay() { }

        public static AliPay instance() => current;

        /// <summary>There is no Alipay app here: the order is left unpaid, reported as a cancel (an empty result).</summary>
        public void Entry(string orderInfo, Activity activity, AliPayCallback callback)
        {
            if (callback != null)
                MainThread.Post(() => callback.OnResult(string.Empty));
        }
    }

    /// <summary>The WeChat order handed from the payment service to the pay entry activity.</summary>
    [Register("com/aimnext/paymentsdk/android/WePayStatics", DoNotGenerateAcw = true)]
    public class WePayStatics : Java.Lang.Object
    {
        public static bool OPEN_PAY { get; set; }
        public static string APP_ID { get; set; }
        public static string PARTNER_ID { get; set; }
        public static string PREPAY_ID { get; set; }
        public static string PACKAGE { get; set; }
        public static string NONCE { get; set; }
        public static string TIMESTAMP { get; set; }
        public static string SIGN { get; set; }
        public static WePayCallback WEPAY_CALLBACK { get; set; }

        /// <summary>
        /// Sends the order to WeChat. WeChat is not installed here, so the request is not sent: the callback gets an
        /// empty (unpaid) result and the pay entry activity closes.
        /// </summary>
        public static void StartPay(Activity activity)
        {
            var api = WXAPIFactory.CreateWXAPI(activity, APP_ID);
            api.RegisterApp(APP_ID);
            var req = new PayReq
            {
                AppId = APP_ID,
                PartnerId = PARTNER_ID,
                PrepayId = PREPAY_ID,
                PackageValue = PACKAGE,
                NonceStr = NONCE,
                TimeStamp = TIMESTAMP,
                Sign = SIGN,
            };
            if (api.IsWXAppInstalled && api.SendReq(req))
                return;
            var callback = WEPAY_CALLBACK;
            activity.Finish();
            if (callback != null)
                MainThread.Post(() => callback.OnResult(string.Empty));
        }
    }

    /// <summary>Answers arrive on the UI thread, as the SDK delivers them.</summary>
    static class MainThread
    {
        internal static void Post(Action action)
        {
            if (Looper.MainLooper != null)
                new Handler(Looper.MainLooper).Post(action);
            else
                action();
        }
    }
}
