// Stand-in for android.app (Mono.Android, not served here): activities and the application whose lifecycle methods do nothing by themselves.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : ContextWrapper
    {
        static Application current;

        public Application() { current = this; }
        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { current = this; }

        /// <summary>The application created last.</summary>
        public static Context Context => current;

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextWrapper
    {
        static readonly HashSet<Activity> startedActivities = new HashSet<Activity>();
        readonly Dictionary<int, View> views = new Dictionary<int, View>();
        Window window;

        public Activity() { }
        protected Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual Intent Intent { get; set; } = new Intent();
        public Window Window => window ??= new Window();
        public virtual MenuInflater MenuInflater => MenuInflater.Instance;
        public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        // Host: the system's side of the lifecycle (the device calls these as Android would: create, start, resume;
        // pause, stop, destroy).
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        public void PerformStart()
        {
            startedActivities.Add(this);
            OnStart();
        }
        public void PerformResume()
        {
            IsTaskMovedToBack = false;
            OnResume();
        }

        public void PerformPause() => OnPause();
        public void PerformStop()
        {
            startedActivities.Remove(this);
            OnStop();
        }

        /// <summary>Host: an activity is started (from OnStart to OnStop): the app shows, it is not in the background.</summary>
        public static bool AnyStarted => startedActivities.Count > 0;
        public void PerformDestroy() => OnDestroy();
        public void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        public void DispatchActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => false;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>Back finishes the activity.</summary>
        public virtual void OnBackPressed() => Finish();

        /// <summary>Host: raised for every activity that finishes.</summary>
        public static event EventHandler Finished;

        public virtual void Finish()
        {
            IsFinishing = true;
            Finished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Host: the task was moved to the back (the home screen shows; the activity lives on) until the activity resumes.</summary>
        public bool IsTaskMovedToBack { get; private set; }

        public virtual bool MoveTaskToBack(bool nonRoot)
        {
            IsTaskMovedToBack = true;
            return true;
        }

        /// <summary>There is no layout inflation here; views are made on request by FindViewById.</summary>
        public virtual void SetContentView(int layoutResID) { }

        /// <summary>One view per id, made with the type's (Context) constructor on first request.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            if (!views.TryGetValue(id, out var v))
            {
                v = typeof(T).GetConstructor(new[] { typeof(Context) }) == null ? null : (View)Activator.CreateInstance(typeof(T), this);
                views[id] = v;
            }
            return v as T;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool Exported { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
    }

    [Register("android/app/NotificationChannel", DoNotGenerateAcw = true)]
    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Importance = importance;
        }

        public string Id { get; }
        public NotificationImportance Importance { get; }
    }

    /// <summary>Notifications of the device: channels by id; the notifications posted show on the device until tapped or cancelled.</summary>
    [Register("android/app/NotificationManager", DoNotGenerateAcw = true)]
    public class NotificationManager : Java.Lang.Object
    {
        static readonly List<(string text, Intent intent)> posted = new List<(string, Intent)>();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        internal NotificationManager() { }

        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;
        public NotificationChannel GetNotificationChannel(string channelId) => channels.TryGetValue(channelId, out var c) ? c : null;

        public void CancelAll()
        {
            lock (posted)
                posted.Clear();
        }

        /// <summary>Android's notify, in short: the notification's text, and the intent its tap hands to the app's activity (its content intent).</summary>
        public void Notify(string text, Intent contentIntent)
        {
            lock (posted)
                posted.Insert(0, (text, contentIntent));
        }

        /// <summary>Host: the texts of the notifications shown, newest first.</summary>
        public static IReadOnlyList<string> Shown
        {
            get
            {
                lock (posted)
                    return posted.ConvertAll(p => p.text);
            }
        }

        /// <summary>Host: the user taps the newest notification: it goes away, and its intent is answered (null when none shows).</summary>
        public static Intent TapNewest()
        {
            lock (posted)
            {
                if (posted.Count == 0)
                    return null;
                var intent = posted[0].intent;
                posted.RemoveAt(0);
                return intent;
            }
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    /// <summary>A dialog of the device: Show raises Shown so the host can display it and tap a button.</summary>
    [Register("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Java.Lang.Object
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;

        /// <summary>Host: raised for every dialog shown.</summary>
        public static event EventHandler Shown;

        EventHandler<DialogClickEventArgs> positive, negative;

        AlertDialog() { }

        public string Message { get; private set; }
        public string PositiveButtonText { get; private set; }
        public string NegativeButtonText { get; private set; }
        public bool IsShowing { get; private set; }

        /// <summary>Host: taps a button (ButtonPositive or ButtonNegative), which runs its handler and closes the dialog.</summary>
        public void Click(int which)
        {
            IsShowing = false;
            (which == ButtonPositive ? positive : negative)?.Invoke(this, new DialogClickEventArgs(which));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context) { }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveButtonText = text;
                dialog.positive = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.NegativeButtonText = text;
                dialog.negative = handler;
                return this;
            }

            public AlertDialog Show()
            {
                dialog.IsShowing = true;
                Shown?.Invoke(dialog, EventArgs.Empty);
                return dialog;
            }
        }
    }

    [Register("android/app/ProgressDialog", DoNotGenerateAcw = true)]
    public class ProgressDialog : Java.Lang.Object
    {
    }
}
