// Stand-in for Xamarin.Essentials (the served package only throws off a device): the screen's keep-on flag.
namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public static bool KeepScreenOn { get; set; }
    }
}
