// Stand-in for android.content's Context (Mono.Android, not served here): app folders under the device folder, services, broadcasts, activity starts (handed to the device).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string AudioService = "audio";
        public const string NotificationService = "notification";

        static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        protected Context() { }
        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>The application's assembly name in lower case.</summary>
        public virtual string PackageName =>
            (Android.App.Application.Context?.GetType() ?? GetType()).Assembly.GetName().Name.ToLowerInvariant();

        /// <summary>
        /// Gives the system resources for every context, where Android answers the app's own
        /// resources.
        /// </summary>
        public virtual Resources Resources => Resources.System;
        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual ApplicationInfo ApplicationInfo => ApplicationInfo.Instance;

        public virtual Java.IO.File FilesDir => Android.OS.Environment.Folder("data", PackageName, "files");
        public virtual Java.IO.File CacheDir => Android.OS.Environment.Folder("data", PackageName, "cache");

        public virtual Java.IO.File GetExternalFilesDir(string type) =>
            Android.OS.Environment.Folder("sdcard", "Android", "data", PackageName, "files", type ?? "");

        /// <summary>
        /// Only the audio and notification services exist; any other name gives null, cached like
        /// the rest, where Android answers its other system services too.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                {
                    service = name switch
                    {
                        AudioService => new Android.Media.AudioManager(),
                        NotificationService => new Android.App.NotificationManager(),
                        _ => null,
                    };
                    services[name] = service;
                }
                return service;
            }
        }

        /// <summary>
        /// Answers this same context and ignores the configuration, where Android makes a new
        /// context with resources for it.
        /// </summary>
        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => this;

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((receiver, filter));
            // Never answers a sticky broadcast, which Android returns when one matches the filter.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                if (receivers.RemoveAll(r => r.receiver == receiver) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
            }
        }

        /// <summary>
        /// Delivers the intent to the registered receivers whose filter has its action, on the main looper (at once
        /// when there is none).
        /// </summary>
        public virtual void SendBroadcast(Intent intent)
        {
            List<BroadcastReceiver> targets;
            lock (receivers)
                targets = receivers.Where(r => r.filter.Actions.Contains(intent.Action)).Select(r => r.receiver).ToList();
            var main = Android.OS.Looper.MainLooper;
            foreach (var r in targets)
            {
                if (main == null)
                    r.OnReceive(this, intent);
                else
                    new Android.OS.Handler(main).Post(() => r.OnReceive(this, intent));
            }
        }

        /// <summary>Host: raised for every activity started; the device runs the app's own, as Android does.</summary>
        public static event EventHandler<Intent> ActivityStarted;

        /// <summary>The system starts the screen the intent names (here the device starts the app's own activities).</summary>
        public virtual void StartActivity(Intent intent) => ActivityStarted?.Invoke(this, intent);
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [Register("android/content/IntentFilter", DoNotGenerateAcw = true)]
    public class IntentFilter : Java.Lang.Object
    {
        internal readonly List<string> Actions = new List<string>();
        public IntentFilter(string action) { Actions.Add(action); }
    }

    [Register("android/content/ComponentName", DoNotGenerateAcw = true)]
    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }
        public string ClassName { get; }
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionMediaButton = "android.intent.action.MEDIA_BUTTON";
        public const string ExtraKeyEvent = "android.intent.extra.KEY_EVENT";

        Android.OS.Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) : this(action) { Data = uri; }
        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext.PackageName, Java.Lang.Class.FromType(type).Name);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ComponentName Component { get; set; }

        /// <summary>The extras, or null when none were put.</summary>
        public Android.OS.Bundle Extras => extras;

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        Intent Put(string name, object value)
        {
            (extras ??= new Android.OS.Bundle()).Values[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, Java.IO.ISerializable value) => Put(name, value);

        object Get(string name) => extras != null && extras.Values.TryGetValue(name, out var v) ? v : null;

        public string GetStringExtra(string name) => Get(name) as string;
        public Android.OS.IParcelable GetParcelableExtra(string name) => Get(name) as Android.OS.IParcelable;
        public Java.IO.ISerializable GetSerializableExtra(string name) => Get(name) as Java.IO.ISerializable;
    }

    /// <summary>Column values of a row to insert.</summary>
    [Register("android/content/ContentValues", DoNotGenerateAcw = true)]
    public sealed class ContentValues : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public ContentValues() { }
        public ContentValues(int size) { }

        public void Put(string key, string value) => Values[key] = value;
        public void Put(string key, long value) => Values[key] = value;
    }

    /// <summary>
    /// The media store of the device: inserting a row makes a file under external storage (its relative path and
    /// display name) and answers its file Uri; an output stream writes that file.
    /// </summary>
    [Register("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();

        ContentResolver() { }

        /// <summary>
        /// Makes a folder under external storage and answers a file Uri, where Android's media
        /// store answers a content Uri; with no display name the file is named by the current time
        /// in milliseconds.
        /// </summary>
        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
        {
            values.Values.TryGetValue(Android.Provider.MediaStore.IMediaColumns.RelativePath, out var dir);
            values.Values.TryGetValue(Android.Provider.MediaStore.IMediaColumns.DisplayName, out var name);
            var folder = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, (dir as string ?? url.Segment).Trim('/'));
            System.IO.Directory.CreateDirectory(folder);
            var path = System.IO.Path.Combine(folder, name as string ?? Java.Lang.JavaSystem.CurrentTimeMillis().ToString());
            return Android.Net.Uri.FromFile(new Java.IO.File(path));
        }

        /// <summary>
        /// Only file Uris open here; any other Uri throws IOException.
        /// </summary>
        public System.IO.Stream OpenOutputStream(Android.Net.Uri uri) =>
            new System.IO.FileStream(uri.FilePath ?? throw new Java.IO.IOException("Not a file: " + uri), System.IO.FileMode.Create);
    }
}
