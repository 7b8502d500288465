// Stand-in for MvvmCross.Forms' Android activity (not served here): starts Forms, the app's setup and the app start.
using Android.OS;
using MvvmCross.Forms.Platforms.Android.Core;
using Xamarin.Forms.Platform.Android;

namespace MvvmCross.Forms.Platforms.Android.Views
{
    /// <summary>
    /// OnCreate finds the app's setup, initializes Forms (InitializeForms) and MvvmCross (the setup), shows the
    /// Forms application and runs the app start with GetAppStartHint of the launch extras.
    /// </summary>
    public class MvxFormsAppCompatActivity : FormsAppCompatActivity
    {
        private IMvxFormsAndroidSetup _setup;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            _setup = MvxFormsAndroidSetupFinder.Create(GetType().Assembly);
            InitializeForms(bundle);
            _setup.Initialize();
            LoadApplication(_setup.FormsApplication);
            RunAppStart(bundle);
        }

        public virtual void InitializeForms(Bundle bundle)
        {
            Xamarin.Forms.Forms.Init(this, bundle);
        }

        /// <summary>The hint given to the app start; by default the one given here (the launch's extras).</summary>
        protected virtual object GetAppStartHint(object hint = null)
        {
            return hint;
        }

        // async void, as a start on the UI thread: a failure surfaces on the UI loop like any crash.
        private async void RunAppStart(Bundle bundle)
        {
            await _setup.StartAsync(GetAppStartHint(bundle ?? Intent?.Extras));
        }
    }
}
