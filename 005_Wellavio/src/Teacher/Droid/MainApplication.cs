/*
 * Application-level setup and teardown for the Android app: on creation it hooks an
 * unhandled-exception reporter, initialises Xamarin.Essentials and ZXing, and sets up messaging.
 * On termination it cancels and disposes downloads, releases messaging and frees the audio player.
 */
using System;
using Android.App;
using Android.Runtime;

using Wellavio.Shared;
using Wellavio.Shared.Droid;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Droid
{
    [Application]
    public class MainApplication : Android.App.Application
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {

        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Removing the handler before adding it keeps it subscribed once, even if OnCreate
            // runs again on this instance.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser -= StoreLogger;
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += StoreLogger;
            Xamarin.Essentials.Platform.Init(this);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();

            DroidMessagingManager.Setup();
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            // Pending downloads are cancelled before the downloader is disposed.
            DependencyService.Get<IFileDownloader>().CancelAll();
            DependencyService.Get<IFileDownloader>().Dispose();
            DependencyService.Get<IMessagingManager>().Release();
            AudioPlayerManager.ReleaseCurrent();
        }


        void StoreLogger(object sender, RaiseThrowableEventArgs e)
        {
            // Messaging is released first, before the report is built and sent.
            DependencyService.Get<IMessagingManager>().Release();

            var el = new System.Collections.Generic.Dictionary<string, string>();
            el.Add("data", e.Exception.Message + "\n" + e.Exception.StackTrace);
            el.Add("platform", "A");
            el.Add("type", "1");
            // An empty user_id is sent when nobody is logged in.
            el.Add("user_id", LoginInfo.Current == null ? string.Empty : LoginInfo.Current.Id);
            el.Add("device_brand", Android.OS.Build.Brand);
            el.Add("device_model", Android.OS.Build.Model);
            // Joins the OS codename and the app's version name with two spaces.
            el.Add("version_name", Android.OS.Build.VERSION.Codename + "  " +  PackageManager.GetPackageInfo(PackageName, 0).VersionName);

            // Wait blocks until the report request completes.
            RestService.SendRequest(el, "account", "exception", false, null).Wait();
        }
    }
}
