/*
 * Android entry activity that captures screen and status-bar metrics into CommonConstant, starts
 * the image, popup, dialog and carousel libraries, and routes incoming intents to chat,
 * notification or external-start handling. A launch bundle's ext_param string becomes the
 * MvvmCross start hint, and later intents reach OnNewIntent because LaunchMode is SingleTask.
 * Lifecycle overrides stop or release audio and forward back presses, permission results and
 * activity results to the libraries that need them.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using MvvmCross;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Droid;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core;
using Xamarin.Forms;
using Android.Runtime;
using Rg.Plugins.Popup;
using FFImageLoading.Forms.Platform;
using FFImageLoading;
using FFImageLoading.Config;
using Acr.UserDialogs;
using CarouselView.FormsPlugin.Android;

namespace Wellavio.Teacher.Droid
{
    [Activity(Label = "口袋家教老师", Icon = "@drawable/icon", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Exported = true, LaunchMode = LaunchMode.SingleTask, MainLauncher = true)]
    public class MainActivity : MvvmCross.Forms.Platforms.Android.Views.MvxFormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Screen sizes are stored in dp, not pixels, and are set before base.OnCreate runs.
            CommonConstant.ScreenWidth = ConvertPixelsToDp(Resources.DisplayMetrics.WidthPixels);
            CommonConstant.ScreenHeight = ConvertPixelsToDp(Resources.DisplayMetrics.HeightPixels);
            Window.AddFlags(WindowManagerFlags.TranslucentStatus);
            Wellavio.Shared.Droid.Sevices.StatusBarUtil.StatusBarLightMode(this);

            base.OnCreate(bundle);
        }

        public override void InitializeForms(Bundle bundle)
        {
            Popup.Init(this);
            CachedImageRenderer.Init(true);

            // Every verbose logging flag of the image loader is turned off.
            ImageService.Instance.Initialize(new Configuration { VerboseLogging = false, VerbosePerformanceLogging = false, VerboseMemoryCacheLogging = false, VerboseLoadingCancelledLogging = false });
            UserDialogs.Init(this);
            base.InitializeForms(bundle);

            CarouselViewRenderer.Init();
            // Third-party library setup runs only when Settings.AppVersion is at least 49.
            if (Settings.AppVersion >= 49)
            {
                DependencyService.Get<INativeFunction>().InitThirdPartyLibs();
            }

            // Status-bar height in dp plus 3, with a floor of 18: a 24 dp bar gives 27, a 10 dp
            // bar gives 18.
            CommonConstant.SafeTopMargin = Math.Max((GetStatusBarHeight() + 3), 18);
        }


        protected override object GetAppStartHint(object hint = null)
        {
            // The base class receives the extracted ext_param string, or an empty string, instead
            // of the raw bundle.
            var externParam = GetParamFromOtherApp(hint as Bundle);
            return base.GetAppStartHint(externParam);
        }


        protected override async void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // When the intent starts a chat, nothing else is done; otherwise a notify_type extra
            // goes to notification navigation, and anything else is tried as an external start.
            if (DroidMessagingManager.StartChatFromIntent(intent))
            {

            }
            else if (intent.Extras != null && intent.Extras.ContainsKey("notify_type"))
            {
                var type = intent.Extras.GetInt("notify_type");
                var data = intent.Extras.GetString("notify_data");
                // The int extra is cast directly to ImMessageSubType, and notify_data may be null
                // if it is absent.
                NavigationHelper.NavigateFromSystemNotify((ImMessageSubType)type, data);
            }
            else
            {
                var externParam = GetParamFromOtherApp(intent.Extras);
                if (!string.IsNullOrEmpty(externParam))
                {
                    await (Mvx.IoCProvider.Resolve<IMvxAppStart>() as AppStart).StartupFromExternal(externParam);
                }
            }

        }

        protected override void OnPause()
        {
            base.OnPause();
            // Playback is stopped on pause unless the current player is set to keep playing after
            // lock.
            if (!AudioPlayerManager.Current.KeepPlayingAfterLock)
            {
                AudioPlayerManager.StopMediaPlaying();
            }
        }

        protected override void OnDestroy()
        {
            AudioPlayerManager.ReleaseCurrent();
            AudioFocusManager.Current.ReleaseRemoteControl();
            base.OnDestroy();
            // The share SDK is released after base.OnDestroy has run.
            Com.Umeng.Socialize.UMShareAPI.Get(this).Release();
        }
       
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The share SDK needs the activity result to finish its login or share flows.
            Com.Umeng.Socialize.UMShareAPI.Get(this).OnActivityResult(requestCode, (int)resultCode, data);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // An open popup gets the back press first; the base back action runs only through this
            // callback.
            Popup.SendBackPressed(() => base.OnBackPressed());
        }

        /// <summary>
        /// Returns ext_param from the bundle, or an empty string when the bundle is null or the
        /// value is null or empty.
        /// </summary>
        string GetParamFromOtherApp(Bundle bundle)
        {
            if (bundle != null)
            {
                var externParam = bundle.GetString("ext_param");
                if (!string.IsNullOrEmpty(externParam))
                {
                    return externParam;
                }
            }

            return string.Empty;
        }
        private int GetStatusBarHeight()
        {
            // Looks up the system status_bar_height dimension and converts its pixel size to dp.
            int resourceIdStatusBar = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            int resourceValue = Resources.GetDimensionPixelSize(resourceIdStatusBar);
            return ConvertPixelsToDp(resourceValue);
        }
        private int ConvertPixelsToDp(float pixelValue)
        {
            // Truncates toward zero: 1080 px at density 2.75 gives 392.7, which becomes 392.
            var dp = (int)(pixelValue / Resources.DisplayMetrics.Density);
            return dp;
        }

        void NormilizeFontSize()
        {
            if (Resources.Configuration.FontScale >= 1.05f)
            {
                CommonConstant.SetFontSize = true;
            }
        }
    }
}
