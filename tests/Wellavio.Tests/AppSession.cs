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

        public string Back() => Screen = Device.Back();

        public string Wait(int milliseconds) => Screen = Device.Wait(milliseconds);

        /// <summary>Waits (at most 10 s) until the screen shows what is looked for, e.g. a notice the IM fetches from the server.</summary>
        public string WaitUntil(Func<string, bool> shown)
        {
            for (var i = 0; i < 50 && !shown(Device.Screen()); i++)
                Wait(200);
            return Screen = Device.Screen();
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
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
