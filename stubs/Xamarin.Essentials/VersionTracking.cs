// Stand-in for Xamarin.Essentials (the served package only throws off a device): the installed app's version.
namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion => "1.0";
    }
}
