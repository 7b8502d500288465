// Stand-in for Rg.Plugins.Popup (not served here): the Android entry point; popups show on the device screen, which needs nothing set up.
using Android.Content;

namespace Rg.Plugins.Popup
{
    public static partial class Popup
    {
        public static void Init(Context context)
        {
        }
    }
}
