using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Wellavio.Device;
using Wellavio.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wellavio.Tests
{
    /// <summary>
    /// The app as the device runs it (each launch a fresh process), against the server stand-in in-process on a free
    /// port, each session with its own server data and device folders. The server starts with the sample catalogue.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "wellavio-test-" + Guid.NewGuid().ToString("N"));

        public WebApplication Server { get; }
        public ServerState State { get; }
        public DeviceHost Device { get; private set; }
        public string Screen { get; private set; }

        public AppSession()
        {
            var data = Path.Combine(dir, "server");
            Directory.CreateDirectory(data);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "catalog.sample.json"), Path.Combine(data, "catalog.json"));
            Server = ServerApp.Build("http://127.0.0.1:0", data);
            Server.StartAsync().GetAwaiter().GetResult();
            State = Server.State();
            Environment.SetEnvironmentVariable("WELLAVIO_SERVER", Server.Urls.First() + "/");
            Environment.SetEnvironmentVariable("WELLAVIO_DEVICE_DIR", Path.Combine(dir, "device"));
        }

        public string Launch(string extParam = null)
        {
            Device = DeviceHost.Launch(extParam);
            return Screen = Device.Screen();
        }

        /// <summary>Taps the first tappable line showing the text.</summary>
        public string Tap(string text) => Screen = Device.Tap(Line(text));

        /// <summary>Types into the entry whose line shows the text (its placeholder or its text).</summary>
        public string Type(string entry, string text) => Screen = Device.Type(Line(entry), text);

        /// <summary>A finger down and up at x, y on the view of the first line showing the text.</summary>
        public string Touch(string text, double x, double y) => Screen = Device.Touch(Line(text), x, y);

        /// <summary>A finger down at x1, y1 on the view of the first line showing the text, moved to x2, y2, and up.</summary>
        public string Drag(string text, double x1, double y1, double x2, double y2) => Screen = Device.Drag(Line(text), x1, y1, x2, y2);

        /// <summary>A long press on the first line showing the text (a list row).</summary>
        public string Hold(string text) => Screen = Device.Hold(Line(text));

        /// <summary>Swipes the first line showing the text (a list row) to the left, or to the right.</summary>
        public string Swipe(string text, string direction = "left") => Screen = Device.Swipe(Line(text), direction);

        public string Back() => Screen = Device.Back();

        /// <summary>Taps the classic class tab's "+" and the entry of the list it shows.</summary>
        public string Menu(string entry)
        {
            Tap("[plus] | +");
            return Tap("[" + entry + "]");
        }

        public string Wait(int milliseconds) => Screen = Device.Wait(milliseconds);

        /// <summary>Waits until the screen shows the text (what the app does after a delay of its own or on a busy machine).</summary>
        public string WaitFor(string text) => WaitUntil(screen => screen.Contains(text));

        /// <summary>Waits (at most 20 s) until the screen shows what is looked for, e.g. a notice the IM fetches from the server.</summary>
        public string WaitUntil(Func<string, bool> shown)
        {
            var until = DateTime.UtcNow.AddSeconds(20);
            var screen = Wait(0);
            while (!shown(screen) && DateTime.UtcNow < until)
                screen = Wait(100);
            return screen;
        }

        int Line(string text)
        {
            var number = Device.Find(text);
            Assert.True(number > 0, $"no line shows \"{text}\":\n{Device.Screen()}");
            return number;
        }

        /// <summary>Accepts the agreement and logs in with the course chosen on the login page.</summary>
        public string LogIn(string account, string password, string course = null)
        {
            if (Device == null)
                Launch();
            if (Device.Find("同 意") > 0)
                Tap("同 意");
            if (course != null)
                Tap(course);
            Type("输入手机号码", account);
            Type("点击输入", password);
            return Tap("登 录");
        }

        public void Dispose()
        {
            Device?.Quit();
            Server.StopAsync().GetAwaiter().GetResult();
            // Disposing frees the host's file watchers (inotify instances are few per user).
            Server.DisposeAsync().AsTask().GetAwaiter().GetResult();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
