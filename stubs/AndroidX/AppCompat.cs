// Stand-in for AndroidX AppCompat (not served here): the activity with a support action bar and its toolbar.
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public bool DisplayHomeAsUpEnabled { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;
    }

    [Register("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : Activity
    {
        ActionBar supportActionBar;

        /// <summary>The action bar of the activity; a toolbar set through SetSupportActionBar takes its place.</summary>
        public ActionBar SupportActionBar => supportActionBar ??= new ActionBar();

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => supportActionBar = new ActionBar();
    }
}

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }
}
