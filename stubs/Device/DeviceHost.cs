// The device stand-in and launcher: starts the app as Android would (application, launcher activity) on one UI loop and takes the user's commands.
using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Wellavio.Device
{
    /// <summary>
    /// One device running the app. Launch creates the [Application] class and the launcher activity of the app's
    /// assemblies and runs their start on the device's UI thread, whose main looper runs Forms' work, timers and the
    /// commands in order. Every command runs on that thread, then waits until the app is idle (see WaitIdle) and
    /// answers the screen as text. The launch intent carries "ext_param" when given; the activity gets no saved state.
    /// Each launch is a new app process, as on Android: the app, Forms and the stand-ins load anew into a load context
    /// of the launch's own (LaunchContext), so no static of an earlier launch in the same .NET process is seen. The
    /// DeviceHost a caller holds passes its commands to the launch's own device there.
    /// </summary>
    public sealed class DeviceHost
    {
        const int QuietMilliseconds = 200;
        static long httpInFlight;
        static MeterListener httpMeter;
        static int launches;

        readonly List<string> toasts = new List<string>();
        readonly List<string> crashes = new List<string>();
        readonly List<PendingDialog> nativeDialogs = new List<PendingDialog>();
        ScreenView screen;
        Thread thread;
        Handler handler;
        Android.App.Application application;
        Activity activity;
        // The app's activities, and those started by an intent that run above the launcher.
        IReadOnlyList<Type> activityTypes;
        readonly List<Activity> started = new List<Activity>();
        // Set in the caller's context: the launch's own device and its load context.
        object remote;
        AssemblyLoadContext context;
        TimeSpan busyLimit = TimeSpan.FromSeconds(30);
        bool activityFinished, terminated, inBackground;
        ManualResetEventSlim blocking;

        DeviceHost() { }

        /// <summary>How long a command may keep the app busy before the screen is shown anyway.</summary>
        public TimeSpan BusyLimit
        {
            get => busyLimit;
            set
            {
                busyLimit = value;
                if (remote != null)
                    remote.GetType().GetProperty(nameof(BusyLimit)).SetValue(remote, value);
            }
        }

        /// <summary>The launcher activity has finished (back on its root page): the home screen shows.</summary>
        public bool ActivityFinished
        {
            get => remote != null ? (bool)remote.GetType().GetProperty(nameof(ActivityFinished)).GetValue(remote) : activityFinished;
            private set => activityFinished = value;
        }

        /// <summary>The app's task went to the back (the activity moved it there): the home screen shows.</summary>
        public bool InBackground
        {
            get => remote != null ? (bool)remote.GetType().GetProperty(nameof(InBackground)).GetValue(remote) : inBackground;
            private set => inBackground = value;
        }

        /// <summary>The app was terminated (quit).</summary>
        public bool Terminated
        {
            get => remote != null ? (bool)remote.GetType().GetProperty(nameof(Terminated)).GetValue(remote) : terminated;
            private set => terminated = value;
        }

        /// <summary>Starts the app (a new process); with extParam the launch intent carries it as "ext_param" (a start from another app).</summary>
        public static DeviceHost Launch(string extParam = null)
        {
            if (!(AssemblyLoadContext.GetLoadContext(typeof(DeviceHost).Assembly).Name ?? "").StartsWith(LaunchContext.Prefix))
            {
                var context = new LaunchContext(Interlocked.Increment(ref launches));
                using (context.EnterContextualReflection())
                {
                    var own = context.LoadFromAssemblyName(typeof(DeviceHost).Assembly.GetName()).GetType(typeof(DeviceHost).FullName);
                    var remote = Unwrap(() => own.GetMethod(nameof(Launch)).Invoke(null, new object[] { extParam }));
                    return new DeviceHost { remote = remote, context = context };
                }
            }
            var host = new DeviceHost();
            host.Start(extParam);
            return host;
        }

        /// <summary>
        /// The launch's own copy of an assembly (the app's, Forms', a stand-in's), loaded if not yet, to reach a host
        /// member by reflection (e.g. a stand-in's switch a test sets): the caller's copy of that type is another one.
        /// </summary>
        public Assembly LaunchAssembly(string name)
        {
            var own = context ?? AssemblyLoadContext.GetLoadContext(typeof(DeviceHost).Assembly);
            return own.Assemblies.FirstOrDefault(a => a.GetName().Name == name) ?? own.LoadFromAssemblyName(new AssemblyName(name));
        }

        /// <summary>A member of the launch's own device; what it throws comes out as it is.</summary>
        object Call(string name, params object[] args) => Unwrap(() => remote.GetType().GetMethod(name).Invoke(remote, args));

        static object Unwrap(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// A launch's assemblies: those of the app folder load anew here (the app, Forms, the stand-ins, the packages);
        /// the framework's are shared with the caller.
        /// </summary>
        sealed class LaunchContext : AssemblyLoadContext
        {
            public const string Prefix = "device launch ";

            public LaunchContext(int number) : base(Prefix + number) { }

            protected override Assembly Load(AssemblyName name)
            {
                var file = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return File.Exists(file) ? LoadFromAssemblyPath(file) : null;
            }
        }

        void Start(string extParam)
        {
            screen = new ScreenView(dialog =>
            {
                lock (nativeDialogs)
                    nativeDialogs.Add(dialog);
            });
            WatchHttp();
            var (applicationType, activityType, activityTypes) = FindApp();
            this.activityTypes = activityTypes;
            StartUiThread();
            Android.Widget.Toast.Shown += OnToast;
            AlertDialog.Shown += OnAlertDialog;
            Context.ActivityStarted += OnActivityStarted;
            Activity.Finished += OnActivityFinished;
            MessagingCenter.Subscribe<object, string>(this, "Toast", (sender, text) => AddToast(text));
            var before = Background.Now;
            Run(() =>
            {
                application = (Android.App.Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                activity = (Activity)Activator.CreateInstance(activityType);
                var intent = new Intent().SetAction("android.intent.action.MAIN");
                if (extParam != null)
                    intent.PutExtra("ext_param", extParam);
                activity.Intent = intent;
                Xamarin.Essentials.Platform.Init(activity, null);
                activity.PerformCreate(null);
                activity.PerformStart();
                activity.PerformResume();
            });
            WaitIdle(before);
        }

        public string Screen()
        {
            if (remote != null)
                return (string)Call(nameof(Screen));
            if (Terminated)
                return "(the app has quit)" + System.Environment.NewLine;
            string text = null;
            Run(() => text = screen.Render(Roots(), Dialogs(), TakeNotes(), ActivityFinished || Terminated || InBackground, InBackground));
            return text ?? string.Concat(TakeNotes().Prepend("(the app is not responding)").Select(l => l + System.Environment.NewLine));
        }

        /// <summary>The number of the first line of the screen that contains the text (the screen is drawn anew), or -1.</summary>
        public int Find(string text)
        {
            if (remote != null)
                return (int)Call(nameof(Find), text);
            if (Terminated)
                return -1;
            int number = -1;
            Run(() =>
            {
                screen.Render(Roots(), Dialogs(), Array.Empty<string>(), ActivityFinished || Terminated || InBackground, InBackground);
                number = screen.Find(text);
            });
            return number;
        }

        // A number that is not on the screen, or a line that does not take the command, throws ArgumentException.
        public string Tap(int number) => remote != null ? (string)Call(nameof(Tap), number) : Command(screen.TapAction(number));
        public string Type(int number, string text) => remote != null ? (string)Call(nameof(Type), number, text) : Command(screen.TypeAction(number, text));
        public string Enter(int number) => remote != null ? (string)Call(nameof(Enter), number) : Command(screen.EnterAction(number));
        public string Hold(int number) => remote != null ? (string)Call(nameof(Hold), number) : Command(screen.HoldAction(number));
        public string Swipe(int number, string direction) => remote != null ? (string)Call(nameof(Swipe), number, direction) : Command(screen.SwipeAction(number, direction));
        public string Slide(int number, string value) => remote != null ? (string)Call(nameof(Slide), number, value) : Command(screen.SlideAction(number, value));

        /// <summary>A finger down and up at x, y (Forms units from the view's top left) on the view of line N.</summary>
        public string Touch(int number, double x, double y) => remote != null ? (string)Call(nameof(Touch), number, x, y) : Command(screen.TouchAction(number, new[] { new Point(x, y) }));

        /// <summary>A finger down at x1, y1 on the view of line N, moved in ten steps to x2, y2, and up there.</summary>
        public string Drag(int number, double x1, double y1, double x2, double y2) => remote != null ? (string)Call(nameof(Drag), number, x1, y1, x2, y2)
            : Command(screen.TouchAction(number, Enumerable.Range(0, 11).Select(i => new Point(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10)).ToArray()));

        /// <summary>Back closes the newest open dialog; else it goes to the activity (OnBackPressed), which may finish or move its task to the back.</summary>
        public string Back() => remote != null ? (string)Call(nameof(Back)) : Command(() =>
        {
            if (ActivityFinished || InBackground)
                return;
            var dialog = Dialogs().LastOrDefault();
            if (dialog != null)
            {
                dialog.Cancel();
                return;
            }
            activity.OnBackPressed();
            if (activity.IsFinishing)
                Finish();
            else if (activity.IsTaskMovedToBack)
                ToBack();
        });

        /// <summary>The home button: the app's task goes to the back (pause, stop); the home screen shows.</summary>
        public string Home() => remote != null ? (string)Call(nameof(Home)) : Command(() =>
        {
            if (!ActivityFinished && !InBackground)
                ToBack();
        });

        /// <summary>The app's icon again (or the recent apps): its task in the back comes to the front (start, resume).</summary>
        public string Resume() => remote != null ? (string)Call(nameof(Resume)) : Command(() =>
        {
            if (!ActivityFinished && InBackground)
                ToFront();
        });

        void ToBack()
        {
            InBackground = true;
            activity.PerformPause();
            activity.PerformStop();
        }

        /// <summary>The activity resumes, started again first when its task was in the back.</summary>
        void ToFront()
        {
            if (InBackground)
            {
                InBackground = false;
                activity.PerformStart();
            }
            activity.PerformResume();
        }

        /// <summary>
        /// The phone's network: "none", "wifi" or "cellular" (internet over that), reported to the app as Android
        /// reports a change (Essentials' Connectivity).
        /// </summary>
        public string Network(string network)
        {
            if (remote != null)
                return (string)Call(nameof(Network), network);
            var (access, profiles) = network switch
            {
                "none" => (Xamarin.Essentials.NetworkAccess.None, new Xamarin.Essentials.ConnectionProfile[0]),
                "wifi" => (Xamarin.Essentials.NetworkAccess.Internet, new[] { Xamarin.Essentials.ConnectionProfile.WiFi }),
                "cellular" => (Xamarin.Essentials.NetworkAccess.Internet, new[] { Xamarin.Essentials.ConnectionProfile.Cellular }),
                _ => throw new ArgumentException("network is none, wifi or cellular"),
            };
            return Command(() => Xamarin.Essentials.Connectivity.SetNetwork(access, profiles));
        }

        /// <summary>
        /// A tapped notification: a new intent with the extras ("name=value": a whole number goes as an int, else
        /// a string; "name=\"value\"" is a string) reaches the running activity (OnNewIntent), which is paused
        /// first when in front and resumes after (brought to the front when in the back).
        /// </summary>
        public string Notify(params string[] extras)
        {
            if (remote != null)
                return (string)Call(nameof(Notify), (object)extras);
            var intent = new Intent();
            foreach (var extra in extras)
            {
                var pair = extra.Split('=', 2);
                if (pair.Length < 2 || pair[0].Length == 0)
                    throw new ArgumentException("an extra is name=value: " + extra);
                if (int.TryParse(pair[1], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var number))
                    intent.PutExtra(pair[0], number);
                else
                    intent.PutExtra(pair[0], pair[1].Length > 1 && pair[1].StartsWith("\"") && pair[1].EndsWith("\"") ? pair[1][1..^1] : pair[1]);
            }
            return NewIntent(intent);
        }

        /// <summary>Taps the newest notification shown (the first "~ notification:" line): it goes away and its intent reaches the running activity as Notify's does.</summary>
        public string TapNotification() => remote != null ? (string)Call(nameof(TapNotification))
            : NewIntent(NotificationManager.TapNewest() ?? throw new ArgumentException("no notification shows"));

        /// <summary>A new intent to the running activity, paused first when in front and resumed after (brought to the front when in the back).</summary>
        string NewIntent(Intent intent) => Command(() =>
        {
            if (ActivityFinished)
                return;
            if (!InBackground)
                activity.PerformPause();
            activity.PerformNewIntent(intent);
            ToFront();
        });

        /// <summary>
        /// An intent naming an activity of the app starts it as Android does, after the caller's code, on the UI
        /// thread: the launcher pauses, the new activity is created with the intent, then (unless it finished in
        /// OnCreate, which only destroys it) started and resumed. Intents for the system's or other apps' screens
        /// start nothing here.
        /// </summary>
        void OnActivityStarted(object sender, Intent intent)
        {
            var type = activityTypes.FirstOrDefault(t => Java.Lang.Class.FromType(t).Name == intent.Component?.ClassName);
            if (type == null)
                return;
            handler.Post(() =>
            {
                activity.PerformPause();
                var next = (Activity)Activator.CreateInstance(type);
                next.Intent = intent;
                next.PerformCreate(null);
                if (next.IsFinishing)
                {
                    next.PerformDestroy();
                    activity.PerformResume();
                    return;
                }
                next.PerformStart();
                next.PerformResume();
                started.Add(next);
            });
        }

        /// <summary>A started activity that finishes pauses, the launcher resumes, then it stops and is destroyed.</summary>
        void OnActivityFinished(object sender, EventArgs e)
        {
            var done = (Activity)sender;
            if (started.Remove(done))
                handler.Post(() =>
                {
                    done.PerformPause();
                    activity.PerformResume();
                    done.PerformStop();
                    done.PerformDestroy();
                });
        }

        /// <summary>The activity finishes: pause, stop, destroy (each runs even when one before it crashed).</summary>
        void Finish()
        {
            ActivityFinished = true;
            foreach (var step in new Action[] { activity.PerformPause, activity.PerformStop, activity.PerformDestroy })
            {
                try
                {
                    step();
                }
                catch (Exception e)
                {
                    Crash(e);
                }
            }
        }

        public string Wait(int milliseconds)
        {
            if (remote != null)
                return (string)Call(nameof(Wait), milliseconds);
            Thread.Sleep(Math.Max(0, milliseconds));
            WaitIdle();
            return Screen();
        }

        /// <summary>
        /// Closes the activity (pause, stop, destroy) and terminates the application, then stops the UI loop. What
        /// a step throws shows as a crash (TakeNotes); the app ends all the same.
        /// </summary>
        public void Quit()
        {
            if (remote != null)
            {
                Call(nameof(Quit));
                return;
            }
            if (Terminated)
                return;
            try
            {
                Run(() =>
                {
                    if (!ActivityFinished)
                        Finish();
                });
                Run(() => application.OnTerminate());
                // The process ends: nothing stays on the screen.
                Run(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync(false));
                WaitIdle();
            }
            finally
            {
                Terminated = true;
                Android.Widget.Toast.Shown -= OnToast;
                AlertDialog.Shown -= OnAlertDialog;
                Context.ActivityStarted -= OnActivityStarted;
                Activity.Finished -= OnActivityFinished;
                MessagingCenter.Unsubscribe<object, string>(this, "Toast");
                httpMeter?.Dispose();
                httpMeter = null;
                handler.Looper.Quit();
                if (!Blocked && !thread.Join(BusyLimit))
                    lock (toasts)
                        crashes.Add("the UI thread did not stop within " + BusyLimit.TotalSeconds + " s");
            }
        }

        /// <summary>The crashes and toasts since the last screen (each shows once).</summary>
        public IReadOnlyList<string> TakeNotes()
        {
            if (remote != null)
                return (IReadOnlyList<string>)Call(nameof(TakeNotes));
            lock (toasts)
            {
                var notes = crashes.Select(c => "!! crash: " + c).Concat(toasts.Select(t => "~ toast: " + t)).ToList();
                crashes.Clear();
                toasts.Clear();
                return notes;
            }
        }

        /// <summary>
        /// Host: runs the action on the UI thread as a command (e.g. a stand-in's switch reached through
        /// LaunchAssembly), waits until the app is idle and answers the screen.
        /// </summary>
        public string Command(Action action)
        {
            if (remote != null)
                return (string)Call(nameof(Command), action);
            if (Terminated)
                throw new InvalidOperationException("The app has been quit.");
            var before = Background.Now;
            Run(action);
            WaitIdle(before);
            return Screen();
        }

        /// <summary>The pages shown, bottom first: MainPage, the modal pages, the popups.</summary>
        IReadOnlyList<Page> Roots()
        {
            if (ActivityFinished || Terminated || InBackground)
                return Array.Empty<Page>();
            var main = (activity as FormsAppCompatActivity)?.FormsApplication?.MainPage ?? Xamarin.Forms.Application.Current?.MainPage;
            if (main == null)
                return Array.Empty<Page>();
            return new[] { main }.Concat(main.Navigation.ModalStack)
                .Concat(Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack).ToList();
        }

        IReadOnlyList<PendingDialog> Dialogs()
        {
            var forms = (activity as FormsAppCompatActivity)?.PendingDialogs ?? (IReadOnlyList<PendingDialog>)Array.Empty<PendingDialog>();
            lock (nativeDialogs)
            {
                nativeDialogs.RemoveAll(d => d.Answered);
                return forms.Concat(nativeDialogs).ToList();
            }
        }

        void OnToast(object sender, EventArgs e) => AddToast(((Android.Widget.Toast)sender).Text);

        void AddToast(string text)
        {
            lock (toasts)
                toasts.Add(text);
        }

        void OnAlertDialog(object sender, EventArgs e)
        {
            var dialog = (AlertDialog)sender;
            var buttons = new List<(string text, int which)>();
            if (dialog.PositiveButtonText != null)
                buttons.Add((dialog.PositiveButtonText, AlertDialog.ButtonPositive));
            if (dialog.NegativeButtonText != null)
                buttons.Add((dialog.NegativeButtonText, AlertDialog.ButtonNegative));
            lock (nativeDialogs)
                nativeDialogs.Add(new PendingDialog(null, dialog.Message, buttons.Select(b => b.text).ToArray(), i => dialog.Click(buttons[i].which)));
        }

        /// <summary>
        /// An exception nothing caught: shown on the screen and handed to the app's crash handler (off the UI thread,
        /// as its report waits for the network). The device goes on running.
        /// </summary>
        void Crash(Exception e)
        {
            lock (toasts)
                crashes.Add(e.GetType().Name + ": " + e.Message);
            try
            {
                Task.Run(() => AndroidEnvironment.RaiseUnhandled(e)).Wait(TimeSpan.FromSeconds(10));
            }
            catch (AggregateException failed)
            {
                lock (toasts)
                    crashes.Add("in the crash handler: " + failed.InnerException?.GetType().Name + ": " + failed.InnerException?.Message);
            }
        }

        void StartUiThread()
        {
            using (var ready = new ManualResetEventSlim())
            {
                thread = new Thread(() =>
                {
                    // Names the app resolves at run time load from the launch's own assemblies.
                    AssemblyLoadContext.GetLoadContext(typeof(DeviceHost).Assembly).EnterContextualReflection();
                    // The phone's locale is Chinese (China), which Android makes the app's culture; the work the UI
                    // thread starts takes it along.
                    CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
                    Looper.PrepareMainLooper();
                    handler = new Handler(Looper.MyLooper());
                    ready.Set();
                    while (true)
                    {
                        try
                        {
                            Looper.Loop();
                            return;
                        }
                        catch (Exception e)
                        {
                            Crash(e);
                        }
                    }
                }) { Name = "device UI", IsBackground = true };
                thread.Start();
                ready.Wait();
            }
        }

        /// <summary>
        /// Runs the action on the UI thread and waits for it; what it throws is a crash. A UI thread blocked for
        /// BusyLimit is the app not responding (Android's ANR): noted, and the wait ends; while it stays blocked,
        /// nothing more runs there. Once quit, nothing runs.
        /// </summary>
        void Run(Action action)
        {
            if (Terminated)
                return;
            if (Blocked)
            {
                lock (toasts)
                    crashes.Add("not responding: the UI thread is still blocked");
                return;
            }
            var done = new ManualResetEventSlim();
            handler.Post(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Crash(e);
                }
                finally
                {
                    done.Set();
                }
            });
            if (!done.Wait(BusyLimit))
            {
                blocking = done;
                lock (toasts)
                    crashes.Add($"not responding: the UI thread has been blocked for {BusyLimit.TotalSeconds:0} s");
            }
        }

        /// <summary>The UI thread has not finished a command that ran past BusyLimit.</summary>
        bool Blocked => blocking != null && !blocking.IsSet;

        /// <summary>
        /// Waits until the app is quiet for 200 ms: nothing due in the UI queue, no HTTP request in flight and, for
        /// the first 3 s, no animation and no more timers (Task.Delay) or thread-pool work than before the command.
        /// Then lays out newly shown pages and waits again if that made work. At most BusyLimit.
        /// </summary>
        void WaitIdle(Background before = null)
        {
            before = before ?? Background.Now;
            var start = DateTime.UtcNow;
            var deadline = start + BusyLimit;
            for (int round = 0; round < 5 && !Blocked; round++)
            {
                int quiet = 0;
                while (quiet < QuietMilliseconds / 5 && DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(5);
                    bool background = DateTime.UtcNow - start < SoftLimit && (Background.Now.Exceeds(before) || Xamarin.Forms.Forms.IsAnimating);
                    quiet = handler.Looper.Queue.IsIdle && Interlocked.Read(ref httpInFlight) == 0 && !background ? quiet + 1 : 0;
                }
                bool changed = false;
                Run(() => changed = screen.LayOut(Roots()));
                if (!changed || DateTime.UtcNow >= deadline)
                    return;
            }
        }

        static readonly TimeSpan SoftLimit = TimeSpan.FromSeconds(3);

        /// <summary>Work running off the UI thread: active timers and busy or queued thread-pool work.</summary>
        sealed class Background
        {
            long timers;
            long workers;

            public static Background Now
            {
                get
                {
                    ThreadPool.GetAvailableThreads(out var available, out _);
                    ThreadPool.GetMaxThreads(out var max, out _);
                    return new Background { timers = Timer.ActiveCount, workers = max - available + ThreadPool.PendingWorkItemCount };
                }
            }

            public bool Exceeds(Background before) => timers > before.timers || workers > before.workers;
        }

        /// <summary>Counts HTTP requests in flight (System.Net.Http's active-requests instrument).</summary>
        static void WatchHttp()
        {
            if (httpMeter != null)
                return;
            httpMeter = new MeterListener
            {
                InstrumentPublished = (instrument, listener) =>
                {
                    if (instrument.Meter.Name == "System.Net.Http" && instrument.Name == "http.client.active_requests")
                        listener.EnableMeasurementEvents(instrument);
                },
            };
            httpMeter.SetMeasurementEventCallback<long>((instrument, value, tags, state) => Interlocked.Add(ref httpInFlight, value));
            httpMeter.Start();
        }

        /// <summary>The app's [Application] class, its launcher activity (MainLauncher) and its [Activity] classes, from the assemblies beside the device that build on Mono.Android.</summary>
        static (Type application, Type launcher, Type[] activities) FindApp()
        {
            var types = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
                .Where(BuildsOnAndroid)
                .Select(file => Assembly.Load(AssemblyName.GetAssemblyName(file)))
                .Concat(AssemblyLoadContext.GetLoadContext(typeof(DeviceHost).Assembly).Assemblies.Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android")))
                .Distinct().SelectMany(Types).ToList();
            var application = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null && typeof(Android.App.Application).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("No [Application] class found in the app's assemblies.");
            var activity = types.FirstOrDefault(t => IsLauncher(t) && typeof(Activity).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("No launcher activity ([Activity(MainLauncher = true)] or an intent filter MAIN/LAUNCHER) found in the app's assemblies.");
            return (application, activity, types.Where(t => t.GetCustomAttribute<ActivityAttribute>() != null && typeof(Activity).IsAssignableFrom(t)).ToArray());
        }

        /// <summary>The launcher: [Activity(MainLauncher = true)] (read by name), or an intent filter for MAIN in the LAUNCHER category.</summary>
        static bool IsLauncher(Type type) =>
            type.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("android.intent.action.MAIN") && f.Categories?.Contains("android.intent.category.LAUNCHER") == true)
            || type.GetCustomAttribute<ActivityAttribute>() is ActivityAttribute attribute && attribute.GetType().GetProperty("MainLauncher")?.GetValue(attribute) is true;

        static bool BuildsOnAndroid(string file)
        {
            try
            {
                using (var pe = new PEReader(File.OpenRead(file)))
                {
                    if (!pe.HasMetadata)
                        return false;
                    var metadata = pe.GetMetadataReader();
                    return metadata.AssemblyReferences.Any(r => metadata.GetString(metadata.GetAssemblyReference(r).Name) == "Mono.Android");
                }
            }
            catch (BadImageFormatException)
            {
                return false;
            }
        }

        static Type[] Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
