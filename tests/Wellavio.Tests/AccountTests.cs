/*
 * Drives the teacher app through whole account flows with AppSession. Each step returns the
 * device's screen as text, and the tests assert on that text before checking the server's data in
 * app.State. Lower-level steps go through app.Device: quitting, tapping a line by its number,
 * running code in the app, and reflecting into the assemblies the launched app has loaded. The
 * server URL and the device folder come from environment variables that AppSession sets. Two tests
 * swap Console output or the server variable and restore them in finally blocks, because every
 * test in the process shares them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace Wellavio.Tests
{
    // The account jobs: log in and out, the start with a remembered login, registration, passwords, the profile and
    // the settings, and what the services do around them (session, crash report, third-party set-up).
    public class AccountTests
    {
        /// <summary>
        /// Dean is the sample account whose password is abc123. Passing Classic to LogIn picks that
        /// course on the login page and leads to MainTabbedPage; without it, login lands on
        /// SuperMainPage.
        /// </summary>
        const string Dean = "13800000001", Classic = "体验课和老进阶";

        [Fact]
        public void AWrongPasswordShowsTheServersErrorThenTheClassicCourseOpensTheTabs()
        {
            using var app = new AppSession();

            // LogIn returns the screen after its tap on the login button, so the failure toast and
            // the login page are both still on it.
            var screen = app.LogIn(Dean, "wrong", Classic);
            Assert.Contains("nav: LoginPage", screen);
            Assert.Contains("~ toast: 登录失败：密码错误", screen);

            // After the first attempt the password entry shows bullets instead of its placeholder,
            // so it is found by "•" here rather than by "点击输入" as in LogIn.
            app.Type("•", "abc123");
            screen = app.Tap("登 录");

            Assert.Contains("nav: MainTabbedPage", screen);
            Assert.Contains("tab: 练习", screen);
            Assert.Contains("tab: 班级 (selected)", screen);
            Assert.Contains("tab: 信息", screen);
        }

        [Fact]
        public void AutoLoginAtTheNextStartSkipsTheLoginPage()
        {
            using var app = new AppSession();
            app.Launch();
            app.Tap("同 意");
            // The auto-login control sits on the line after its label, so the tap goes one past
            // the label's line number.
            app.Device.Tap(app.Device.Find("自动登录") + 1);
            app.LogIn(Dean, "abc123");
            // Quitting and clearing the server's sessions leaves the next launch no session to
            // reuse, so reaching SuperMainPage proves the app logged in again with the remembered
            // login. The Single check below shows that it opened exactly one new session.
            app.Device.Quit();
            lock (app.State)
                app.State.Sessions.Clear();

            var screen = app.Launch();

            Assert.Contains("nav: SuperMainPage", screen);
            Assert.Contains("王教务", screen);
            lock (app.State)
                Assert.Single(app.State.Sessions);
        }

        [Fact]
        public void TheAgreementAndPrivacyPagesComeFromTheServerAndMustBeAgreedOnce()
        {
            using var app = new AppSession();
            var server = Environment.GetEnvironmentVariable("WELLAVIO_SERVER");

            var screen = app.Launch();
            // The first launch shows the agreement popup with the page served by the server, and
            // the privacy link swaps in the server's privacy page.
            Assert.Contains("web: " + server + "user_agreement.html", screen);
            Assert.Contains("web: " + server + "privacy_policy.html", app.Tap("隐私政策"));
            // Fetches the same pages directly to check that the server answers with HTML,
            // including a help page that the popup does not show.
            using (var http = new HttpClient())
                foreach (var page in new[] { "user_agreement.html", "privacy_policy.html", "help/t_homework.html" })
                    Assert.Contains("<html", http.GetStringAsync(server + page).Result);

            // Refusing brings up a warning, and "[再想想]" returns to the popup; only "同 意" moves on
            // to the login page.
            Assert.Contains("不同意用户协议内容将无法正常使用本应用", app.Tap("不同意"));
            Assert.Contains("popup PopupWebPage", app.Tap("[再想想]"));
            Assert.Contains("nav: LoginPage", app.Tap("同 意"));
            app.Device.Quit();

            // Agreement is remembered across launches, so the relaunched app skips the popup.
            Assert.DoesNotContain("PopupWebPage", app.Launch());
        }

        [Fact]
        public void ANewTeacherRegistersWithAnSmsCodeAndIsHandedToTheLoginPage()
        {
            using var app = new AppSession();
            app.Launch();
            app.Tap("同 意");
            app.Tap("注  册");
            app.Type("(输入手机号码)", "13900000009");
            // Asking for a code before the terms are ticked is refused with a dialog, which "[确定]"
            // closes.
            Assert.Contains("需要阅读并同意《用户服务协议》相关条款后才能注册", app.Tap("获取验证码"));
            app.Tap("[确定]");
            app.Tap("已阅读并同意");
            app.Tap("同 意");
            app.Tap("获取验证码");
            string code;
            // The server keeps each code it generates in SmsCodes, keyed by phone, so the test
            // reads it back and types it in.
            lock (app.State)
                code = app.State.SmsCodes["13900000009"];
            app.Type("(输入验证码)", code);
            app.Tap("确认下一步");
            app.Type("(输入您的密码)", "pass123");
            app.Type("(确认您的密码)", "pass123");
            app.Tap("下一步");
            app.Type("(输入您的姓名)", "李老师");
            Assert.Contains("注册成功", app.Tap("下一步"));

            var screen = app.Tap("确认");

            // After registration the login page opens with the new phone already filled in, so
            // only the password is typed before logging in.
            Assert.Contains("nav: LoginPage", screen);
            Assert.Contains("entry: 13900000009", screen);
            lock (app.State)
                Assert.Equal("李老师", app.State.FindAccount("13900000009").Name);
            app.Type("(ID密码:点击输入)", "pass123");
            Assert.Contains("nav: SuperMainPage", app.Tap("登 录"));
        }

        [Fact]
        public void AForgottenPasswordIsResetWithAnSmsCode()
        {
            using var app = new AppSession();
            app.Launch();
            app.Tap("同 意");
            app.Tap("忘记密码");
            app.Type("(输入您的手机号)", Dean);
            app.Tap("获取验证码");
            string code;
            lock (app.State)
                code = app.State.SmsCodes[Dean];
            app.Type("(输入验证码)", code);
            app.Tap("确认");
            app.Type("(输入您的密码)", "new456");
            app.Type("(确认您的密码)", "new456");

            // The second "确认" tap submits the new password after the code step has already been
            // confirmed.
            var screen = app.Tap("确认");

            Assert.Contains("~ toast: 密码重置成功，请登录", screen);
            lock (app.State)
                Assert.Equal("new456", app.State.FindAccount(Dean).Password);
            app.Type("(ID密码:点击输入)", "new456");
            Assert.Contains("nav: SuperMainPage", app.Tap("登 录"));
        }

        [Fact]
        public void ThePasswordIsChangedInTheSuperSettings()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123");
            app.Tap("settingBtn.png");
            app.Tap("修改密码");
            app.Type("(输入您的旧密码)", "wrong1");
            app.Type("(输入您的新密码)", "new456");
            app.Type("(确认您的新密码)", "new456");
            // A wrong old password is rejected by the server and leaves the entries filled.
            Assert.Contains("原密码错误", app.Tap("确认"));
            app.Tap("[确定]");
            // All three entries now show bullets, so Type picks the first line showing "•", which
            // is the old password entry, and corrects it.
            app.Type("•", "abc123");

            var screen = app.Tap("确认");

            Assert.Contains("~ toast: 密码修改成功", screen);
            lock (app.State)
                Assert.Equal("new456", app.State.FindAccount(Dean).Password);
        }

        [Fact]
        public void ThePasswordIsChangedInTheClassicProfile()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123", Classic);
            // Menu opens the "+" list on the classic class tab and taps the profile entry.
            app.Menu("个人信息");
            app.Tap("账号安全");
            app.Type("(输入您的旧密码)", "abc123");
            app.Type("(输入您的新密码)", "new456");
            app.Type("(确认您的新密码)", "new456");

            var screen = app.Tap("确认");

            Assert.Contains("~ toast: 密码修改成功", screen);
            lock (app.State)
                Assert.Equal("new456", app.State.FindAccount(Dean).Password);
        }

        [Fact]
        public void LoggingOutEndsTheSessionAndShowsTheLoginPage()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123");
            app.Tap("default_avatar.png");
            app.Tap("退出登录");

            var screen = app.Tap("[确定]");

            Assert.Contains("nav: LoginPage", screen);
            // The screen is checked for "crash" because an error while logging out would show on
            // it as a crash line.
            Assert.DoesNotContain("crash", screen);
            lock (app.State)
                Assert.Empty(app.State.Sessions);
        }

        [Fact]
        public void DeletingTheAccountRemovesItOnTheServer()
        {
            using var app = new AppSession();
            lock (app.State)
                app.State.AddTeacher("13900000002", "pass123", "赵老师");
            app.LogIn("13900000002", "pass123");
            app.Tap("default_avatar.png");
            app.Tap("删除账号");
            // "[再想想]" cancels the delete and keeps the user information page open above
            // SuperMainPage.
            Assert.Contains("nav: SuperMainPage > SuperUserInformationsPage", app.Tap("[再想想]"));
            app.Tap("删除账号");

            var screen = app.Tap("[删除]");

            Assert.Contains("nav: LoginPage", screen);
            lock (app.State)
                Assert.Null(app.State.FindAccount("13900000002"));
            // LogIn does not relaunch here, because Device is set and the agreement button is
            // gone; it types into the login page that the delete left open.
            Assert.Contains("~ toast: 登录失败：账号不存在", app.LogIn("13900000002", "pass123"));
        }

        [Fact]
        public void TheClassicMainScreenAsksForNotificationsAndBackSendsTheAppToTheBackground()
        {
            using var app = new AppSession();
            app.Launch();
            // Launching first loads the app's own copy of Xamarin.AndroidX. Its static
            // NotificationManagerCompat.Enabled is then set to false, so the app sees
            // notifications as off when the main screen opens.
            app.Device.LaunchAssembly("Xamarin.AndroidX").GetType("AndroidX.Core.App.NotificationManagerCompat").GetProperty("Enabled").SetValue(null, false);

            var screen = app.LogIn(Dean, "abc123", Classic);

            Assert.Contains("nav: MainTabbedPage", screen);
            Assert.Contains("推送通知未开启，可能无法收到重要信息，去开启吗？", screen);
            Assert.DoesNotContain("推送通知未开启", app.Tap("[下次]"));
            Assert.Contains("布置练习", app.Tap("tab: 练习"));
            // Back on the main tabs sends the app to the home screen and leaves its activity
            // running.
            Assert.Contains("(home screen: the app is in the background)", app.Back());
            Assert.False(app.Device.ActivityFinished);
        }

        [Fact]
        public void SwitchingToTheCompanionAppReportsItIsNotInstalled()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123", Classic);
            app.Menu("个人信息");

            var screen = app.Tap("切换到启航老师App");

            Assert.Contains("启动“启航老师”失败，请确定已经正确安装该APP", screen);
            // The attempt to switch apps leaves the account with an AppPass on the server.
            lock (app.State)
                Assert.NotNull(app.State.FindAccount(Dean).AppPass);
        }

        [Fact]
        public void TheProfileChangesTheNameAndTheAvatarPickedFromThePictures()
        {
            using var app = new AppSession();
            // Writes me.png into the device's Pictures folder so that the album picker has one
            // photo to return.
            var pictures = Path.Combine(Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR"), "Pictures");
            Directory.CreateDirectory(pictures);
            var photo = Path.Combine(pictures, "me.png");
            File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            app.LogIn(Dean, "abc123");
            app.Tap("default_avatar.png");
            // Opens the avatar choice on the information page, which shows the same default avatar
            // image.
            app.Device.Tap(app.Device.Find("default_avatar.png"));

            var screen = app.Tap("[从相册选择]");

            Assert.Contains("image: " + photo, screen);
            app.Type("entry: 王教务", "王主任");
            // The save control is the line after the name entry; the server then holds both the
            // new name and the photo's path as HeadUrl.
            screen = app.Device.Tap(app.Device.Find("entry: 王主任") + 1);
            Assert.Contains("~ toast: 修改成功", screen);
            lock (app.State)
            {
                Assert.Equal(photo, app.State.FindAccount(Dean).HeadUrl);
                Assert.Equal("王主任", app.State.FindAccount(Dean).Name);
            }
            // Going back shows the new name and photo on the previous page, not only on the edit
            // page.
            screen = app.Tap("whiteLeft.png");
            Assert.Contains("label: 王主任", screen);
            Assert.Contains("image: " + photo, screen);
        }

        [Fact]
        public void TheClassicProfileShowsTheMedalsEarned()
        {
            using var app = new AppSession();
            // Sets a medal count on the server before login so that the profile has earned medals
            // to show.
            lock (app.State)
                app.State.FindAccount(Dean).Medals["8"] = 2;
            app.LogIn(Dean, "abc123", Classic);
            Assert.Contains("label: 教务长", app.Menu("个人信息"));

            // Tapping the badge opens the achievements popup.
            var screen = app.Tap("iconHZ95_1.png");

            Assert.Contains("label: 我的成就", screen);
            Assert.Contains("Medal_9_3", screen);
            // EarnedMedals reads the popup's view model, so this checks which medals are marked
            // earned rather than what the screen text shows.
            Assert.Equal(new[] { "Medal_1_1", "Medal_1_2" }, EarnedMedals(app));
        }

        [Fact]
        public void TheSettingsKeepTheSwitchesAndSendFeedbackWithAPhoto()
        {
            using var app = new AppSession();
            var pictures = Path.Combine(Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR"), "Pictures");
            Directory.CreateDirectory(pictures);
            // The photo is named Shot.PNG; the feedback upload below is expected to store it under
            // a name ending "_shot.png", so case and prefix both change on the way.
            File.WriteAllBytes(Path.Combine(pictures, "Shot.PNG"), new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            app.LogIn(Dean, "abc123");
            app.Tap("settingBtn.png");
            // The sound switch is the line after its label; reopening settings after going back
            // shows it still off, so the setting is kept.
            app.Device.Tap(app.Device.Find("label: 音效") + 1);
            app.Tap("whiteLeft.png");
            Assert.Contains("switch: off", app.Tap("settingBtn.png"));

            app.Tap("联系我们");
            app.Type("反馈意见", "希望增加夜间模式");
            app.Type("(电话)", "13800000001");
            app.Tap("图片");
            app.Tap("[从相册选择]");
            var screen = app.Tap("确认并发送");

            Assert.Contains("~ toast: 反馈成功", screen);
            lock (app.State)
            {
                var feedback = Assert.Single(app.State.Feedback);
                // Each feedback entry holds the form fields under "data" and the uploaded file
                // names under "files".
                Assert.Equal("希望增加夜间模式", (string)feedback["data"]["content"]);
                Assert.Equal("13800000001", (string)feedback["data"]["tel"]);
                Assert.EndsWith("_shot.png", (string)Assert.Single(feedback["files"]));
            }
        }

        [Fact]
        public void TheClassicSettingsShowTheScoringRulesAndCleanTheCache()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123", Classic);
            app.Menu("设置");

            Assert.Contains("image: score_rule.png", app.Tap("积分规则"));
            app.Tap("blueLeft.png");
            app.Tap("清理缓存");
            // Cleaning with nothing ticked only shows a toast.
            Assert.Contains("~ toast: 未选择任何项", app.Tap("[blueBtn.png] | 清理缓存"));
            // The screenshot item's checkbox is four lines below its label.
            app.Device.Tap(app.Device.Find("label: 截图") + 4);
            Assert.Contains("确定要删除选定的资源吗？", app.Tap("[blueBtn.png] | 清理缓存"));
            Assert.Contains("~ toast: 清除缓存完成", app.Tap("[确定]"));
        }

        [Fact]
        public void AnotherAppStartsItWithAOneTimePass()
        {
            using var app = new AppSession();
            app.Launch();
            app.Device.Quit();
            lock (app.State)
                app.State.FindAccount(Dean).AppPass = "p123";

            // The launch parameter carries the phone and the one-time pass after the package name,
            // joined by underscores, and logs in without the login page.
            var screen = app.Launch("com.only.kidsenglish.teacher_" + Dean + "_p123");

            Assert.Contains("nav: SuperMainPage", screen);
            Assert.Contains("王教务", screen);
            app.Device.Quit();
            // Launching a second time with the same pass ends on the login page, because the pass
            // works only once.
            Assert.Contains("nav: LoginPage", app.Launch("com.only.kidsenglish.teacher_" + Dean + "_p123"));
        }

        [Fact]
        public void ACrashIsReportedToTheServer()
        {
            // The server writes crash reports to Console, so its output is captured in a
            // synchronized writer that the server's threads can write to, and the original writer
            // is restored in finally.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                using var app = new AppSession();
                app.LogIn(Dean, "abc123");
                string id;
                lock (app.State)
                    id = app.State.FindAccount(Dean).Id;

                // Device.Command runs the lambda in the app. The exception shows on the screen as
                // a crash line and is sent to the server, which logs it together with the user's
                // id.
                var screen = app.Device.Command(() => throw new InvalidOperationException("boom"));

                Assert.Contains("!! crash: InvalidOperationException: boom", screen);
                Assert.Contains($"Crash report from user '{id}'", output.ToString());
                Assert.Contains("boom", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void AnExpiredSessionForcesANewLogin()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123");
            app.Tap("settingBtn.png");
            // Clearing the sessions while settings are open makes the next server call, made on
            // going back, find no login.
            lock (app.State)
                app.State.Sessions.Clear();

            var screen = app.Tap("whiteLeft.png");

            Assert.Contains("请先登录", screen);
            screen = app.Tap("[确定]");
            Assert.Contains("nav: LoginPage", screen);
            Assert.DoesNotContain("crash", screen);
        }

        [Fact]
        public void RestServiceInitDropsTheSessionCookie()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123");
            // Reaches the app's static RestService in its launched assembly. IsAdmin calls
            // SendRequest with no parameters against "teacher"/"is_admin" and reads the HTTP code
            // from the task's result.
            var rest = app.Device.LaunchAssembly("Wellavio.Teacher.Core").GetType("Wellavio.Shared.RestService");
            int IsAdmin()
            {
                dynamic task = rest.GetMethod("SendRequest", new[] { typeof(System.Collections.Generic.Dictionary<string, string>), typeof(string), typeof(string), typeof(bool) })
                    .Invoke(null, new object[] { null, "teacher", "is_admin", false });
                return (int)task.Result.Code;
            }
            Assert.Equal(200, IsAdmin());

            // Init drops the session cookie, so the same call is no longer logged in and gets 401
            // instead of 200.
            rest.GetMethod("Init").Invoke(null, null);

            Assert.Equal(401, IsAdmin());
        }

        [Fact]
        public void TheThirdPartySdksAreSetUpAtLoginAndThenAtEachStart()
        {
            using var app = new AppSession();
            app.Launch();
            // Nothing has set the SDKs up at the first start, so the helper's call does it and
            // returns true; the next start has already set them up by the time the helper asks, so
            // it gets false.
            Assert.True(InitThirdPartyLibs(app));
            app.Device.Quit();
            app.Launch();
            Assert.False(InitThirdPartyLibs(app));
            app.Device.Quit();

            // A fresh install sets them up at the first login.
            Directory.Delete(Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR"), true);
            // With the device folder gone, the launch starts fresh, and the false after login
            // shows that login set the SDKs up.
            app.Launch();
            app.LogIn(Dean, "abc123");
            Assert.False(InitThirdPartyLibs(app));
        }

        [Fact]
        public void AnUnreachableServerShowsTheNetworkError()
        {
            using var app = new AppSession();
            var server = Environment.GetEnvironmentVariable("WELLAVIO_SERVER");
            // Binding port 0 lets the system pick a free port; stopping the listener leaves that
            // port closed, so the URL points at a server that refuses connections.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var closed = $"http://127.0.0.1:{((System.Net.IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            app.Launch();
            try
            {
                // The app was launched with the real server and is switched only now, so the
                // failure shows that the URL is read when the request is made.
                Environment.SetEnvironmentVariable("WELLAVIO_SERVER", closed);
                var screen = app.LogIn(Dean, "abc123");
                Assert.Contains("~ toast: 登录失败：网络连接失败，请检查网络设置", screen);
                Assert.Contains("nav: LoginPage", screen);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WELLAVIO_SERVER", server);
            }
            // With the variable restored, a second tap on the login button succeeds without
            // relaunching.
            Assert.Contains("nav: SuperMainPage", app.Tap("登 录"));
        }

        /// <summary>The images of the medals the open profile popup marks as earned.</summary>
        static string[] EarnedMedals(AppSession app)
        {
            // Uses the popup library's copy loaded in the app. PopupNavigation.Instance.PopupStack
            // lists the open popups, with the top one last; its view model's MedalItems are
            // filtered on IsGetted and mapped to their image names.
            var popups = app.Device.LaunchAssembly("Rg.Plugins.Popup").GetType("Rg.Plugins.Popup.Services.PopupNavigation");
            var instance = popups.GetProperty("Instance");
            var stack = (System.Collections.Generic.IEnumerable<object>)instance.PropertyType.GetProperty("PopupStack").GetValue(instance.GetValue(null));
            dynamic popup = stack.Last();
            dynamic viewModel = popup.ViewModel;
            return ((System.Collections.Generic.IEnumerable<dynamic>)viewModel.MedalItems).Where(m => (bool)m.IsGetted).Select(m => (string)m.MedalImage).ToArray();
        }

        /// <summary>The app's INativeFunction.InitThirdPartyLibs: true when it set the SDKs up now, false when they were already.</summary>
        static bool InitThirdPartyLibs(AppSession app)
        {
            var forms = app.Device.LaunchAssembly("Xamarin.Forms.Core");
            var service = app.Device.LaunchAssembly("Wellavio.Teacher.Core").GetType("Wellavio.Shared.Interface.INativeFunction");
            // Picks DependencyService.Get by name and one parameter and makes it generic over the
            // app's INativeFunction.
            var get = forms.GetType("Xamarin.Forms.DependencyService").GetMethods().First(m => m.Name == "Get" && m.GetParameters().Length == 1).MakeGenericMethod(service);
            // In Xamarin.Forms, DependencyFetchTarget 0 is GlobalInstance, so Get returns the
            // app's shared implementation instead of a new one.
            var target = Enum.ToObject(forms.GetType("Xamarin.Forms.DependencyFetchTarget"), 0);
            bool result = false;
            // Runs the call in the app through Device.Command and carries its bool out through the
            // captured local.
            app.Device.Command(() => result = (bool)service.GetMethod("InitThirdPartyLibs").Invoke(get.Invoke(null, new[] { target }), null));
            return result;
        }
    }
}
