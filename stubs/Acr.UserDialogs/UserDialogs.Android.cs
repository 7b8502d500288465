// Stand-in for Acr.UserDialogs (not served here): the Android entry point; dialogs go to the current Forms page, which needs no activity.
using Android.App;

namespace Acr.UserDialogs
{
    public static partial class UserDialogs
    {
        public static void Init(Activity activity)
        {
        }
    }
}
