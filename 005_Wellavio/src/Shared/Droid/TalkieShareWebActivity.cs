/*
 * Activity that shows a shared practice page in a WebView. It is started with an "id" extra, and
 * Init asks the server through RestService for the page URL, a share message and a student name,
 * then sets the title and loads the URL. The toolbar share item hands the URL and message to
 * IThirdPartySharing. Leaving, pausing and destroying the activity call the page's stopAllSpeaker
 * script. The Umeng share API receives activity results and is released when the activity is
 * destroyed.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using Com.Umeng.Socialize;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Android.Widget.SearchView;
using Result = Android.App.Result;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// SingleTask keeps a single instance, and handling orientation and screen-size changes here
    /// stops rotation from recreating the activity and reloading the WebView.
    /// </summary>
    [Activity(Label = "口袋家教", Theme = "@style/WebViewTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, LaunchMode = Android.Content.PM.LaunchMode.SingleTask, Exported = true)]
    public class TalkieShareWebActivity : FormsAppCompatActivity
    {
        private string _studentName;
        private string _webUrl;
        private string _shareText;

        private Android.Webkit.WebView _webView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // On API 28 and later the window is kept out of the display-cutout area.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.P)
            {
                var attrs = this.Window.Attributes;
                attrs.LayoutInDisplayCutoutMode = Android.Views.LayoutInDisplayCutoutMode.Never;
                this.Window.Attributes = attrs;
            }

            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.talkie_web_result);

            var toolbar = FindViewById<Toolbar>(Resource.Id.web_result_toolbar);
            _webView = FindViewById<Android.Webkit.WebView>(Resource.Id.talkie_web);
            _webView.Settings.SavePassword = false;
            SetSupportActionBar(toolbar);
            // Init is async void, so OnCreate returns at its first await. The screen and menu
            // appear before the share data arrives, and exceptions in Init are not seen here.
            Init();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.web_menu, menu);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_share)
            {
                // Sharing is refused until Init has filled _shareText, and also when the server
                // returned an empty message.
                if (string.IsNullOrEmpty(_shareText))
                {
                    Toast.MakeText(this, "未能成功获取分享信息，无法分享", ToastLength.Short).Show();
                    return false;
                }
                DependencyService.Get<IThirdPartySharing>().OpenShare(_webUrl, _shareText, null);
                return true;
            }
            else if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // Stops page audio before leaving, since finishing the activity does not stop it
                // on its own.
                _webView.LoadUrl("javascript:stopAllSpeaker()");
                this.Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnResume()
        {
            base.OnResume();

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // On the first resume Init has not finished yet, so the fixed title is shown until
            // Init replaces it.
            if (!string.IsNullOrEmpty(_studentName))
            {
                SupportActionBar.Title = ("[" + _studentName + "]同学的精彩练习");
            }
            else
            {
                SupportActionBar.Title = ("口袋家教");
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            _webView.LoadUrl("javascript:stopAllSpeaker()");
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _webView.LoadUrl("javascript:stopAllSpeaker()");
            UMShareAPI.Get(this).Release();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.Finish();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Share results are passed on to the Umeng API so that its share flow can complete.
            UMShareAPI.Get(this).OnActivityResult(requestCode, (int)resultCode, data);
        }

        private async void Init()
        {
            var id = this.Intent.GetStringExtra("id");
            var dic = new Dictionary<string, string>();
            dic.Add("id", id);
            var result = await RestService.SendRequest(dic, "share", "get_talkie_share", false, null);
            // On failure the server's Data is shown in a toast and the WebView is left empty.
            if (result.Code != RequestResultCode.Success)
            {
                Toast.MakeText(this, "获取地址失败：" + result.Data.ToString(), ToastLength.Long).Show();
                return;
            }

            // Anonymous template for DeserializeAnonymousType; the JSON must carry the keys url,
            // message and name.
            var param = new { url = string.Empty, message = string.Empty, name = string.Empty };

            var resultData = global::Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(result.Data.ToString(), param);
            _webUrl = resultData.url;
            _shareText = resultData.message;
            _studentName = resultData.name;
            SupportActionBar.Title = ("[" + _studentName + "]同学的精彩练习");

            InitWebView();
        }

        private void InitWebView()
        {
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.SetSupportZoom(true);
            // The page runs with JavaScript enabled, which the stopAllSpeaker calls elsewhere in
            // this activity depend on.
            _webView.Settings.AllowFileAccess = true;
            _webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            _webView.RequestFocus();
            _webView.LoadUrl(_webUrl);
        }
    }
}
