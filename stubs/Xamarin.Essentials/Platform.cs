// Stand-in for Xamarin.Essentials (the served package only throws off a device): the Android platform's application and current activity.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        private static Application _application;

        /// <summary>The activity shown now, as the device reports it through Init(Activity, Bundle).</summary>
        public static Activity CurrentActivity { get; private set; }

        public static Context AppContext => _application ?? Application.Context;

        public static void Init(Application application)
        {
            _application = application;
        }

        /// <summary>Host: the device reports each activity it creates (Android tells Essentials through its lifecycle callbacks).</summary>
        public static void Init(Activity activity, Bundle bundle)
        {
            CurrentActivity = activity;
        }

        /// <summary>Every permission is granted at once here, so no request waits for a result.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
