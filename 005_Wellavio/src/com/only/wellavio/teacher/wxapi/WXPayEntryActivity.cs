/*
 * Receives WeChat Pay results for the payment library and forwards them through WePayStatics.
 * OnCreate handles a launch only when WePayStatics.OPEN_PAY is set, clearing the flag first so
 * that it starts a single payment. Because the activity is single-top, later results arrive
 * through OnNewIntent. OnResp reports pay results and then finishes the activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Com.Aimnext.PaymentSDK.Android;
using Com.Tencent.MM.Opensdk.Constants;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelpay;
using Com.Tencent.MM.Opensdk.Openapi;
using System;
using Xamarin.Forms;

namespace com.only.wellavio.teacher.wxapi
{
  
    [Activity(Label = "WXPayEntryActivity", Exported = true, LaunchMode = Android.Content.PM.LaunchMode.SingleTop, Name = "com.only.wellavio.teacher.wxapi.WXPayEntryActivity")]
    public class WXPayEntryActivity : Activity, IWXAPIEventHandler
    {
        private IWXAPI iwxapi;//微信支付api接口
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
           
            SetContentView(Resource.Layout.activity_wxpay_entry);

            if (WePayStatics.OPEN_PAY)
            {
                WePayStatics.OPEN_PAY = false;
                iwxapi = WXAPIFactory.CreateWXAPI(this, null);
                // The app id comes from the "wepay_appid" extra of the launching intent.
                iwxapi.RegisterApp(Intent.GetStringExtra("wepay_appid"));
                iwxapi.HandleIntent(Intent, this);
                WePayStatics.StartPay(this);
            }
        }
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            this.Intent = intent;
            // iwxapi stays null when OPEN_PAY was not set at creation, so such intents are
            // ignored.
            iwxapi?.HandleIntent(intent, this);
        }

        public void OnReq(BaseReq p0)
        {
        }

        public void OnResp(BaseResp resp)
        {
            // errCode 0 is reported as "0" and any other code as an empty string. Responses of
            // other types are ignored and leave the activity open.
            if (resp.Type == ConstantsAPI.CommandPayByWx)
            {
                if (resp.errCode == 0)
                {
                    WePayStatics.WEPAY_CALLBACK.OnResult("0");
                }
                else
                {
                    WePayStatics.WEPAY_CALLBACK.OnResult("");
                }
                Finish();
            }
        }
    }
}
