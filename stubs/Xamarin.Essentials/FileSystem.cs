// Stand-in for Xamarin.Essentials (the served package only throws off a device): the app's folders under the device folder.
namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory => DeviceStore.Folder("files");

        public static string CacheDirectory => DeviceStore.Folder("cache");
    }
}
