// Stand-in for FFImageLoading (not served here): the image service the Android head configures; it only keeps the configuration.
using FFImageLoading.Config;

namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public Configuration Config { get; private set; } = new Configuration();

        public void Initialize(Configuration configuration)
        {
            Config = configuration;
        }
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public bool VerboseLogging { get; set; }

        public bool VerbosePerformanceLogging { get; set; }

        public bool VerboseMemoryCacheLogging { get; set; }

        public bool VerboseLoadingCancelledLogging { get; set; }
    }
}

namespace FFImageLoading.Work
{
    /// <summary>A transformation kept on a CachedImage.</summary>
    public interface ITransformation
    {
        string Key { get; }
    }
}

namespace FFImageLoading.Extensions
{
    /// <summary>Marks the namespace, which the app only imports.</summary>
    public static class FFImageLoadingExtensionsMarker
    {
    }
}

namespace FFImageLoading.Forms.Platform
{
    /// <summary>The Android renderer's entry point; the device draws Forms images itself.</summary>
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
