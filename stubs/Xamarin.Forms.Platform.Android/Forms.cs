// Stand-in for Xamarin.Forms.Platform.Android (not served here): Forms.Init installs headless platform services whose main thread is the device's UI loop.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Loader;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    /// <summary>
    /// Makes the platform services Forms runs on: work and timers go to the main looper's queue, sizes come from
    /// a plain text measure, the screen is the device's (1080x1920 at density 3: 360x640).
    /// </summary>
    public static class Forms
    {
        static bool registered;

        public static bool IsInitialized { get; private set; }

        /// <summary>Host: true while animations run (the ticker is on).</summary>
        public static bool IsAnimating => LooperTicker.Running;
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            var looper = Looper.MainLooper
                ?? throw new InvalidOperationException("Forms.Init: no main looper; the device's UI thread runs Looper.PrepareMainLooper and Looper.Loop.");
            Context = activity;
            Device.PlatformServices = new PlatformServices(activity, new Handler(looper));
            Device.Info = new ScreenInfo(activity);
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            // The ticker of an earlier start posts to a looper that is gone.
            Ticker.SetDefault(null);
            if (!registered)
            {
                registered = true;
                // Renderers, effects and [assembly: Dependency] of the loaded assemblies and of the activity's (the head).
                Registrar.ExtraAssemblies = new[] { activity.GetType().Assembly };
                Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            }
            IsInitialized = true;
        }
    }

    sealed class PlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();

        readonly Context context;
        readonly Handler handler;

        public PlatformServices(Context context, Handler handler)
        {
            this.context = context;
            this.handler = handler;
        }

        public bool IsInvokeRequired => !handler.Looper.IsCurrentThread;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => handler.Post(action);

        public Ticker CreateTicker() => new LooperTicker(handler);

        /// <summary>The assemblies of this launch (its own load context; another launch in the process has its own).</summary>
        public Assembly[] GetAssemblies() => AssemblyLoadContext.GetLoadContext(typeof(PlatformServices).Assembly).Assemblies.ToArray();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) =>
            string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Caption => 12,
            NamedSize.Header => 96,
            NamedSize.Title => 24,
            NamedSize.Subtitle => 16,
            _ => 14,
        };

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await http.GetAsync(uri, cancellationToken);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync(cancellationToken) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new UserStore(Path.Combine(context.FilesDir.Path, ".forms"));

        /// <summary>Opening another app is left to the system; nothing opens here.</summary>
        public void OpenUriAction(Uri uri) { }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            var delay = (long)interval.TotalMilliseconds;
            void Tick()
            {
                if (callback())
                    handler.PostDelayed(Tick, delay);
            }
            handler.PostDelayed(Tick, delay);
        }

        public void QuitApplication() { }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(TextMeasure.NativeSize(view, widthConstraint, heightConstraint));
    }

    /// <summary>Native sizes without a native view: text is measured by its characters, controls have fixed heights.</summary>
    static class TextMeasure
    {
        static double Or(double constraint, double fallback) => double.IsInfinity(constraint) || double.IsNaN(constraint) ? fallback : constraint;

        /// <summary>A CJK character is one font size wide, others 0.55 of it; lines wrap at the width; a line is 1.2 font sizes high.</summary>
        static Size Text(string text, double fontSize, double width)
        {
            var lines = (text ?? "").Split('\n').Select(l => l.Sum(c => c >= 0x2E80 ? 1.0 : 0.55) * fontSize).ToList();
            var widest = lines.Max();
            var rows = lines.Sum(w => Math.Max(1, Math.Ceiling(w / Math.Max(1, width))));
            return new Size(Math.Min(widest, width), rows * Math.Ceiling(fontSize * 1.2));
        }

        public static Size NativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var width = Or(widthConstraint, 360);
            switch (view)
            {
                case Label label:
                    return Text(label.FormattedText?.ToString() ?? label.Text, label.FontSize, width);
                case Button button:
                    var text = Text(button.Text, button.FontSize, double.PositiveInfinity);
                    return new Size(text.Width + 32, Math.Max(48, text.Height + 24));
                case Editor editor:
                    return new Size(width, Text(editor.Text ?? editor.Placeholder, editor.FontSize, width).Height + 24);
                case Entry entry:
                    return new Size(Or(widthConstraint, 200), Math.Ceiling(entry.FontSize * 1.2) + 24);
                case SearchBar _:
                case Picker _:
                case DatePicker _:
                case TimePicker _:
                    return new Size(Or(widthConstraint, 200), 44);
                case Switch _:
                    return new Size(50, 30);
                case CheckBox _:
                    return new Size(32, 32);
                case ProgressBar _:
                    return new Size(Or(widthConstraint, 100), 4);
                case Slider _:
                    return new Size(Or(widthConstraint, 100), 40);
                case WebView _:
                    return new Size(width, Or(heightConstraint, 640));
                default:
                    return new Size(40, 40);
            }
        }
    }

    /// <summary>The animation ticker: a frame every 16 ms on the main looper while animations run.</summary>
    sealed class LooperTicker : Ticker
    {
        internal static volatile bool Running;

        readonly Handler handler;

        public LooperTicker(Handler handler) { this.handler = handler; }

        protected override void EnableTimer()
        {
            Running = true;
            handler.PostDelayed(Frame, 16);
        }

        protected override void DisableTimer()
        {
            Running = false;
            handler.RemoveCallbacks(Frame);
        }

        void Frame()
        {
            if (!Running)
                return;
            SendSignals();
            if (Running)
                handler.PostDelayed(Frame, 16);
        }
    }

    /// <summary>The screen of the device, from the context's display metrics.</summary>
    sealed class ScreenInfo : DeviceInfo
    {
        readonly Android.Util.DisplayMetrics metrics;

        public ScreenInfo(Context context)
        {
            metrics = context.Resources.DisplayMetrics;
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(metrics.WidthPixels, metrics.HeightPixels);
        public override Size ScaledScreenSize => new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
        public override double ScalingFactor => metrics.Density;
    }

    /// <summary>The platform's resources: no system styles beyond Forms' own defaults.</summary>
    sealed class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>Forms' application store: files under the app's files folder in the device folder.</summary>
    sealed class UserStore : IIsolatedStorageFile
    {
        readonly string root;

        public UserStore(string root)
        {
            this.root = root;
            Directory.CreateDirectory(root);
        }

        string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }
}
