// Stand-in for android.content.pm and android.content.res (Mono.Android, not served here): fixed package facts, screen and assets.
using System;
using System.IO;
using Android.Runtime;
using Android.Util;

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    [Register("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
    public class ApplicationInfo : Java.Lang.Object
    {
        internal static readonly ApplicationInfo Instance = new ApplicationInfo();
        /// <summary>
        /// Uid is fixed at 10100 in this stub, whereas on Android it is the Linux user ID the
        /// system assigned to the app at install.
        /// </summary>
        public int Uid => 10100;
    }

    [Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }

    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>The version is the application assembly's version.</summary>
        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // packageName and flags are ignored, so any name yields a PackageInfo; Android throws
            // PackageManager.NameNotFoundException for a package that is not installed and reads
            // versionName from the manifest.
            var app = (Android.App.Application.Context?.GetType() ?? typeof(PackageManager)).Assembly;
            return new PackageInfo { VersionName = app.GetName().Version?.ToString() ?? "1.0" };
        }

        /// <summary>No other app is installed on the device: there is nothing to launch.</summary>
        public virtual Intent GetLaunchIntentForPackage(string packageName) => null;
    }
}

namespace Android.Content.Res
{
    [Register("android/content/res/Configuration", DoNotGenerateAcw = true)]
    public class Configuration : Java.Lang.Object
    {
        public float FontScale { get; set; } = 1f;
    }

    /// <summary>The screen: 1080 x 1920 pixels at density 3 (360 x 640 dp), status bar 24 dp.</summary>
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        const int StatusBarHeightId = 0x01050000;

        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3f };
        public Configuration Configuration { get; } = new Configuration();

        /// <summary>
        /// defPackage is ignored and only "status_bar_height" of type "dimen" is known; any other
        /// name gives 0.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage) =>
            name == "status_bar_height" && defType == "dimen" ? StatusBarHeightId : 0;

        public int GetDimensionPixelSize(int id) =>
            id == StatusBarHeightId ? (int)(24 * DisplayMetrics.Density) : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>An asset file opened for a player.</summary>
    [Register("android/content/res/AssetFileDescriptor", DoNotGenerateAcw = true)]
    public sealed class AssetFileDescriptor : Java.Lang.Object
    {
        internal AssetFileDescriptor(string path) { FilePath = path; }
        internal string FilePath { get; }
    }

    /// <summary>The app's bundled assets: the files under "Assets" beside the app's binaries.</summary>
    [Register("android/content/res/AssetManager", DoNotGenerateAcw = true)]
    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        AssetManager() { }

        static string PathOf(string fileName)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Assets", fileName);
            return File.Exists(path) ? path : throw new Java.IO.IOException(fileName);
        }

        public Stream Open(string fileName) => File.OpenRead(PathOf(fileName));
        public AssetFileDescriptor OpenFd(string fileName) => new AssetFileDescriptor(PathOf(fileName));
    }
}
