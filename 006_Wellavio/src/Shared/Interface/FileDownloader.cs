using Xamarin.Forms;

namespace Wellavio.Shared.Interface
{
    /// <summary>
    /// The app's one download engine, provided by the platform.
    /// </summary>
    public static class FileDownloader
    {
        public static IFileDownloader Current => DependencyService.Get<IFileDownloader>();
    }
}
