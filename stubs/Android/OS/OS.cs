// Stand-in for android.os (Mono.Android, not served here): bundles as dictionaries, fixed build values, folders under the device folder.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.OS
{
    /// <summary>Extras and saved state: a dictionary from keys to values.</summary>
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
    }

    public interface IParcelable : IJavaObject, Java.Interop.IJavaPeerable
    {
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
    }

    /// <summary>The device this runs as: fixed values.</summary>
    public static class Build
    {
        public static string Brand => "wellavio";
        public static string Model => "Wellavio Device";

        public static class VERSION
        {
            public static string Codename => "REL";
            public static string Sdk => ((int)SdkInt).ToString();
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
        }
    }

    /// <summary>
    /// Storage of the device: the device folder (WELLAVIO_DEVICE_DIR, read each time; default ~/.wellavio-device)
    /// holds the external storage ("sdcard") and the apps' private folders ("data/&lt;package&gt;").
    /// </summary>
    public static class Environment
    {
        public static string DirectoryDcim => "DCIM";

        internal static string DeviceDir
        {
            get
            {
                var dir = System.Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR");
                return string.IsNullOrEmpty(dir)
                    ? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".wellavio-device")
                    : dir;
            }
        }

        /// <summary>A folder under the device folder, created when missing.</summary>
        internal static Java.IO.File Folder(params string[] parts)
        {
            var path = Path.Combine(DeviceDir, Path.Combine(parts));
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public static Java.IO.File ExternalStorageDirectory => Folder("sdcard");

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) =>
            new Java.IO.File(Path.Combine(ExternalStorageDirectory.Path, type ?? ""));
    }
}
