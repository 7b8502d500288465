// Stand-in for android.util, android.net, android.provider and android.database (Mono.Android, not served here): plain values.
using System;
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }

    public interface IAttributeSet : IJavaObject, Java.Interop.IJavaPeerable
    {
    }

    /// <summary>
    /// No members here; Android's SparseArray maps int keys to objects.
    /// </summary>
    [Register("android/util/SparseArray", DoNotGenerateAcw = true)]
    public class SparseArray : Java.Lang.Object
    {
    }
}

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text, string filePath)
        {
            this.text = text;
            FilePath = filePath;
        }

        /// <summary>The local file a file: Uri names.</summary>
        internal string FilePath { get; }

        /// <summary>The last path segment.</summary>
        internal string Segment => text.Substring(text.LastIndexOf('/') + 1);

        public static Uri Parse(string uriString) => new Uri(uriString, null);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath, file.AbsolutePath);
        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment), null);

        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public static class IMediaColumns
        {
            public const string DisplayName = "_display_name";
            public const string MimeType = "mime_type";
            public const string RelativePath = "relative_path";
            public const string Title = "title";
        }

        public static class Images
        {
            public static class Media
            {
                /// <summary>
                /// This Uri ends in Pictures (the video one in Movies), where Android's ends in
                /// media.
                /// </summary>
                public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse("content://media/external/images/Pictures");
            }
        }

        public static class Video
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse("content://media/external/video/Movies");
            }
        }
    }

    public static class Settings
    {
        public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";
        public const string ExtraChannelId = "android.provider.extra.CHANNEL_ID";
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject, Java.Interop.IJavaPeerable
    {
    }
}

namespace Android.Database.Sqlite
{
    [Register("android/database/sqlite/SQLiteDatabase", DoNotGenerateAcw = true)]
    public sealed class SQLiteDatabase : Java.Lang.Object
    {
    }

    [Register("android/database/sqlite/SQLiteOpenHelper", DoNotGenerateAcw = true)]
    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        protected SQLiteOpenHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnCreate(SQLiteDatabase db);
        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
    }
}

namespace Org.Json
{
    /// <summary>
    /// No members here, so no JSON can be read or built through it, unlike org.json.
    /// </summary>
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
    }

    [Register("org/json/JSONArray", DoNotGenerateAcw = true)]
    public class JSONArray : Java.Lang.Object
    {
    }
}

namespace Android
{
    /// <summary>The platform's own resource ids.</summary>
    public static class Resource
    {
        public static class Color
        {
            public const int Transparent = 0x0106000d;
        }

        public static class Id
        {
            public const int Home = 0x0102002c;
        }
    }
}
