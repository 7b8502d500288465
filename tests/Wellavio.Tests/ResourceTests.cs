using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using SkiaSharp;
using Wellavio.Server;
using Xunit;

namespace Wellavio.Tests
{
    // Books, audio, resources and QR codes: course resources downloaded from the server's files/ folder into the
    // device and opened there (e-book reader, CD player, content picker), web pages, and the scanner.
    public class ResourceTests
    {
        const string Dean = "13800000001", Password = "abc123";
        // 体验课低段, the classic library's 体验课 book, with units 670 and 671.
        const int Trial = 45;
        // An e-book page's drawing: the canvas under the page's touch effect (its line tells its size).
        const string Page = "tap: (Grid) ";

        [Fact]
        public void LibraryDownloadsABookFromTheServerAndDeletesIt()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            Assert.Contains("[download.png] | 体验课低段", OpenLibrary(app));

            app.Tap("体验课低段");

            Assert.Contains("[open.png] | 体验课低段", app.WaitFor("[open.png]"));
            Assert.True(File.Exists(DeviceResource("ebook/671/p1.xml")));
            Assert.True(File.Exists(DeviceResource("cd/670/cd.mp3")));
            Assert.True(File.Exists(DeviceResource("workbook/670/data.json")));
            lock (app.State)
                Assert.True(app.State.FindAccount(Dean).Grants.ContainsKey(Trial));

            // A long press on the book asks to delete it.
            Assert.Contains("要删除当前图书吗？", app.Hold("体验课低段"));
            var screen = app.Tap("确定");

            Assert.Contains("[download.png] | 体验课低段", screen);
            Assert.False(Directory.Exists(DeviceResource("ebook/671")));
        }

        [Fact]
        public void LibraryDeletesABookWhoseWorkbookHasNoTitles()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            Zip(Path.Combine(app.State.FilesDir, "course", Trial + "_workbook.zip"), new[] { 670, 671 }, u => new[] { ("data.json", Text("{\"word\":[],\"title\":[],\"subtitle\":[]}")) });
            OpenLibrary(app);
            app.Tap("体验课低段");
            app.WaitFor("[open.png]");

            app.Hold("体验课低段");
            var screen = app.Tap("确定");

            Assert.Contains("[download.png] | 体验课低段", screen);
            Assert.False(Directory.Exists(DeviceResource("cd/670")));
        }

        [Fact]
        public void TheWorkbookDownloadedInTheLibraryGivesTheHomeworkTabItsUnits()
        {
            using var app = new AppSession();
            app.State.AddClass(app.State.FindAccount(Dean), "五班", Trial);
            DownloadTrialBook(app);
            app.Tap("winClose.png");

            var screen = app.Tap("tab: 练习");

            Assert.Contains("tap: Unit 1", screen);
            Assert.Contains("tap: Unit 2", screen);
        }

        [Fact]
        public void DownloadsNeedANetworkAndOnMobileDataAskFirst()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            Assert.Contains("~ toast: 失去网络连接", app.Device.Network("none"));
            Assert.Contains("没有网络连接", app.Tap("体验课低段"));
            app.Tap("[确定]");
            app.Device.Network("cellular");

            Assert.Contains("您正处于非WIFI环境,是否继续下载此资源?", app.Tap("体验课低段"));
            var screen = app.Tap("取消");

            Assert.Contains("[download.png] | 体验课低段", screen);
            lock (app.State)
                Assert.False(app.State.FindAccount(Dean).Grants.ContainsKey(Trial));

            app.Tap("体验课低段");
            app.Tap("| 继续");
            Assert.Contains("[open.png] | 体验课低段", app.WaitFor("[open.png]"));
        }

        [Fact]
        public void LibraryUpdatesTheUnitsTheServerChanged()
        {
            using var app = new AppSession();
            DownloadTrialBook(app);
            // A new edition of unit 671's e-book.
            Zip(Path.Combine(app.State.FilesDir, "ebook_671.zip"), new[] { 671 }, u => EBookUnit(u, "新版"));
            lock (app.State)
                app.State.Catalog.Ebooks.First(x => x.UnitId == 671).Version = 2;

            app.Tap("winClose.png");
            Assert.Contains("[update.png] | 体验课低段", app.Menu("书库"));
            app.Tap("体验课低段");

            Assert.Contains("[open.png] | 体验课低段", app.WaitFor("[open.png]"));
            Assert.Contains("新版", File.ReadAllText(DeviceResource("ebook/671/p1.xml")));
            app.Tap("winClose.png");
            Assert.Contains("[open.png] | 体验课低段", app.Menu("书库"));
        }

        [Fact]
        public void EBookTurnsPagesAndPlaysTheTouchedSentence()
        {
            using var app = new AppSession();
            DownloadTrialBook(app);

            var screen = OpenUnit(app, "U2");

            Assert.Contains("nav: MainTabbedPage \"班级\" > StacksManagerPage > EBookPhonePage", screen);
            Assert.Contains("tap: 2 | 1 | / | 2", screen);
            // The page's drawing (the canvas under the touch effect) shows the page's image from its top left.
            screen = app.Touch(Page, 100, 100);
            Assert.Contains("第671单元你好", screen);
            Assert.Contains("~ sound: s1.mp3", screen);
            // A swipe to the left turns to the next page, and stops the sentence.
            screen = app.Drag(Page, 250, 100, 50, 100);
            Assert.Contains("tap: 2 | 2 | / | 2", screen);
            Assert.DoesNotContain("~ sound:", screen);
            Assert.Contains("~ sound: s2.mp3", app.Touch(Page, 100, 100));

            Assert.Contains("nav: MainTabbedPage \"班级\" > StacksManagerPage", app.Tap("grxx_fh.png"));
        }

        [Fact]
        public void CdPlayerPlaysAUnitAndMovesToOthers()
        {
            using var app = new AppSession();
            DownloadTrialBook(app);

            var screen = OpenUnit(app, "U1", "课本CD音频");
            Assert.Contains("CdPlayPage", screen);
            Assert.Contains("Unit 670 song", screen);

            app.Tap("play.png");
            screen = app.WaitUntil(s => !s.Contains("label: 00:00"));
            Assert.DoesNotContain("label: 00:00", screen);
            Assert.Contains("label: 00:10", screen);
            // Dragging the progress slider to the middle seeks there: the position passes half the ten seconds.
            app.Device.Slide(app.Device.Find("slider:"), "0.5");
            Assert.Matches("label: 00:0[5-9]", app.WaitUntil(s => Regex.IsMatch(s, "label: 00:0[5-9]")));
            // The next unit goes on playing.
            Assert.Contains("Unit 671 song", app.Tap("blueRight.png"));
            Assert.DoesNotContain("label: 00:00", app.WaitUntil(s => !s.Contains("label: 00:00")));

            app.Tap("Unit 2");
            app.Tap("U1");
            Assert.Contains("Unit 670 song", app.Tap("确定"));
        }

        [Fact]
        public void CdPlayerShowsNoCaptionsForAUnitWithoutItsCaptionFile()
        {
            using var app = new AppSession();
            DownloadTrialBook(app);
            File.Delete(DeviceResource("cd/671/cd.xml"));
            Assert.Contains("Unit 670 song", OpenUnit(app, "U1", "课本CD音频"));

            // The next unit has no caption file: the unit before's captions go.
            var screen = app.Tap("blueRight.png");
            Assert.DoesNotContain("Unit 670 song", screen);
            Assert.Contains("(无文字内容)", screen);
        }

        [Fact]
        public void ContentPickerTakesTheReaderFromTheBookToTheCd()
        {
            using var app = new AppSession();
            DownloadTrialBook(app);
            OpenUnit(app, "U1");

            app.Tap("btn_content.png");
            TapInner(app, "课本CD音频");
            Assert.Contains("还没有指定单元", app.Tap("确定"));
            app.Tap("[确定]");
            app.Tap("U2");
            app.Tap("确定");
            // The reader closes, and the library opens the CD after turning the screen back (half a second).
            var screen = app.WaitFor("CdPlayPage");

            Assert.Contains("StacksManagerPage > CdPlayPage", screen);
            Assert.Contains("Unit 671 song", screen);
        }

        [Fact]
        public void SuperClassDownloadsItsBookAndOpensAUnit()
        {
            using var app = new AppSession();
            var dean = app.State.FindAccount(Dean);
            // SUPER 1 (units 1201, 1202) and a SUPER trial course (type 8) with units 1101, 1102.
            lock (app.State)
            {
                app.State.Catalog.Courses.Add(new Course { Id = 201, CourseName = "SUPER 1(试)", TypeId = 8, OrderNum = 1 });
                app.State.Catalog.Units.Add(new Unit { Id = 1101, CourseId = 201, UnitName = "t1", OrderNum = 1 });
                app.State.Catalog.Units.Add(new Unit { Id = 1102, CourseId = 201, UnitName = "t2", OrderNum = 2 });
            }
            Publish(app.State, 231, 1201, 1202);
            Publish(app.State, 201, 1101, 1102);
            var super = app.State.AddClass(dean, "一班", 231);
            var trial = app.State.AddClass(dean, "二班", 201);
            app.LogIn(Dean, Password);

            // The teacher's own class's page (the class id alone opens it for editing); its menu offers the book.
            Navigate(app, "Wellavio.Teacher.Core.SuperClassInfoViewModel", super.Id);
            app.Tap("whiteAdd.png");
            app.Tap("tap: 下载书籍");

            // The menu stays open while the book downloads, then offers to open it.
            var screen = app.WaitFor("tap: 查看电子书");
            Assert.Contains("tap: 查看电子书", screen);
            Assert.True(File.Exists(DeviceResource("ebook/1202/p1.xml")));
            app.Tap("tap: 查看电子书");
            app.Tap("课本");
            app.Tap("Unit 2");
            screen = app.Tap("确定");

            Assert.Contains("SuperClassInfoPage > EBookPhonePage", screen);
            Assert.Contains("tap: 2 | 1 | / | 2", screen);
            Assert.DoesNotContain("btn_content.png", screen);

            // A SUPER trial course's class picks between the unit's exercises and its textbook.
            app.Tap("grxx_fh.png");
            app.Back();
            Navigate(app, "Wellavio.Teacher.Core.SuperClassInfoViewModel", trial.Id);
            app.Tap("whiteAdd.png");
            app.Tap("tap: 下载书籍");
            app.WaitFor("tap: 查看电子书");
            Assert.Contains("popup SuperSelectBookContentPage", app.Tap("tap: 查看电子书"));
            app.Tap("课本");
            app.Tap("t2");
            screen = app.Tap("确定");

            Assert.Contains("SuperClassInfoPage > EBookPhonePage", screen);
            Assert.Contains("tap: 2 | 1 | / | 2", screen);
        }

        [Fact]
        public void ThePreTestBookDownloadsOpensAndTakesTheTeachersCheck()
        {
            using var app = new AppSession();
            // 新进阶学前测评 (course 301) is a workbook of units 3001 to 3005, downloaded whole.
            var units = Enumerable.Range(3001, 5).ToArray();
            Directory.CreateDirectory(Path.Combine(app.State.FilesDir, "course"));
            Zip(Path.Combine(app.State.FilesDir, "course", "301_otherbook.zip"), units, u => new[] { ("data.json", WorkbookUnit(301, u)) });
            app.LogIn(Dean, Password);
            app.Tap("行政管理");
            app.Tap("学前测评");
            Assert.Contains("资源未下载", app.Tap("新进阶学前测评"));

            // The download's popup ends with the download; the book is then openable.
            app.Tap("[下载]");
            var screen = app.WaitFor("新进阶学前测评 | [super_grayright_btn.png]");
            Assert.DoesNotContain("SuperDownloadStatusPage", screen);
            Assert.True(File.Exists(DeviceResource("otherbook/3005/data.json")));

            app.Tap("新进阶学前测评");
            app.Tap("新进阶3");
            screen = app.Tap("确定");
            Assert.Contains("SuperMainPage > SuperCheckMistakePage", screen);
            Assert.Contains("label: Q1", screen);
            app.Tap("不会");
            app.Tap("提交习题");
            Assert.Contains("正确0题，错误0题，1题不会", app.Tap("[提交]"));
            lock (app.State)
                Assert.Equal(new[] { 0, 1 }, app.State.FindAccount(Dean).PreUnits[3002]);
        }

        [Fact]
        public void HelpOpensInAWebPopup()
        {
            using var app = new AppSession();
            app.LogIn(Dean, Password, "体验课和老进阶");
            app.Tap("tab: ");

            var screen = app.Tap("\uE897");

            Assert.Contains("popup PopupWebPage", screen);
            Assert.Contains("web: " + Environment.GetEnvironmentVariable("WELLAVIO_SERVER") + "help/t_homework.html", screen);
            Assert.DoesNotContain("PopupWebPage", app.Tap("确 定"));
        }

        [Fact]
        public void ScanningSignsInOnTheDesktopOrShowsTheCourseware()
        {
            using var app = new AppSession();
            lock (app.State)
                app.State.Catalog.Qrcodes.Add(new QrCode { Text = "ONLY://courseware/video", Id = 2, Name = "动画", CourseId = 11, UnitId = 300, Videos = { new QrVideo { VideoId = "v9", Name = "动画" } } });
            app.LogIn(Dean, Password);

            Assert.Contains("正在用当前用户登录", Scan(app, "ONLY://login/desk1"));
            Assert.Contains("nav: SuperMainPage\n", app.Tap("登 录"));
            lock (app.State)
                Assert.Equal(app.State.FindAccount(Dean).Id, app.State.DesktopLogins["desk1"]);

            // A courseware code shows its content, or else plays its first video in a web page.
            Assert.Contains("Unit 1 的课堂内容", Scan(app, "ONLY://courseware/300"));
            app.Tap("whiteLeft.png");
            var screen = Scan(app, "ONLY://courseware/video");
            Assert.Contains("WebPage", screen);
            Assert.Contains("web: https://learning-portal.example/index.php?m=rest&c=share&a=play_video&vid=v9", screen);
            Assert.Contains("nav: SuperMainPage\n", app.Back());

            // Codes the server does not know, and codes that are not the app's.
            Assert.Contains("无法识别该二维码", Scan(app, "ONLY://nothing"));
            app.Tap("[确定]");
            Assert.Contains("口袋家教无法识别该二维码", Scan(app, "https://example.com/"));
        }

        [Fact]
        public void ScanningATeachersCodeFindsTheTeacher()
        {
            using var app = new AppSession();
            app.State.AddTeacher("13700000001", "pw1234", "李老师");
            app.LogIn(Dean, Password);
            // A dean without teachers first builds the school's group.
            app.Tap("教务管理");
            app.WaitFor("super_QRcode.png"); // the greeting shows for 1.5 s first

            Assert.Contains("请将用户二维码置于扫描框内", app.Tap("super_QRcode.png"));
            Assert.Contains("entry: (输入老师手机号码)", app.Tap("返 回"));
            app.Tap("super_QRcode.png");
            app.Type("scan: type the code", "13700000001");
            var screen = app.Device.Enter(app.Device.Find("13700000001"));

            Assert.Contains("nav: SuperMainPage > SuperDeanFirstLandingPage", screen);
            Assert.Contains("label: 李老师", screen);
            Assert.Contains("确认添加", screen);
        }

        [Fact]
        public void LosingWifiDuringADownloadPausesItAndAsks()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);

            StartDownloadAndLeaveWifi(app);

            Assert.Contains("失去WIFI连接，继续下载资源会耗费数据流量，继续吗？", app.Wait(0));
            app.Tap("[继续]");
            Assert.Contains("[open.png] | 体验课低段", app.WaitFor("[open.png]"));
        }

        [Fact]
        public void QuittingTheAppCancelsItsDownloads()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            var items = StartDownloadAndLeaveWifi(app);

            app.Device.Quit();

            var ebook = items.Single(x => ((string)x.DestPath).EndsWith("_ebook.zip"));
            Assert.Equal("Cancelled", ebook.Status.ToString());
            Assert.False(Directory.Exists(DeviceResource("ebook/670")));
        }

        [Fact]
        public void LeavingTheAppStopsASentenceButNotTheCd()
        {
            using var app = new AppSession();
            DownloadTrialBook(app);
            OpenUnit(app, "U1");
            Assert.Contains("~ sound: s1.mp3", app.Touch(Page, 100, 100));

            // The user leaves the app: a sentence stops, the CD (played to go on with the screen off) goes on.
            Assert.DoesNotContain("~ sound:", app.Device.Home());
            app.Device.Resume();

            app.Tap("btn_content.png");
            TapInner(app, "课本CD音频");
            app.Tap("U1");
            app.Tap("确定");
            app.WaitFor("CdPlayPage");
            app.Tap("play.png");
            Assert.Contains("~ sound: cd.mp3", app.Device.Home());
        }

        [Fact]
        public void UpdateCheckerComparesTheServersVersionsWithTheDevices()
        {
            using var app = new AppSession();
            DownloadTrialBook(app);

            Assert.False(CheckUpdate(app, "NeedUpdateEbook", null, Trial));
            Assert.False(CheckUpdate(app, "NeedkUpdateWorkbook", new List<int> { 670 }));
            lock (app.State)
            {
                app.State.Catalog.Ebooks.First(x => x.UnitId == 671).Version = 2;
                app.State.Catalog.Workbooks.First(x => x.UnitId == 670).TitleVer = 2;
            }
            Assert.True(CheckUpdate(app, "NeedUpdateEbook", null, Trial));
            Assert.True(CheckUpdate(app, "NeedkUpdateWorkbook", new List<int> { 670 }));
            Assert.False(CheckUpdate(app, "NeedkUpdateWorkbook", new List<int> { 671 }));
            // A unit the server has and the device never got.
            lock (app.State)
                app.State.Catalog.Workbooks.Add(new WorkbookRes { UnitId = 672, CourseId = Trial, FileVer = 1, TitleVer = 1, ResFile = "workbook_672.zip" });
            Assert.True(CheckUpdate(app, "NeedkUpdateWorkbook", new List<int> { 671, 672 }));
        }

        /// <summary>Logs in on the classic main screen and opens the library (体验课 tab).</summary>
        static string OpenLibrary(AppSession app)
        {
            app.LogIn(Dean, Password, "体验课和老进阶");
            return app.Menu("书库");
        }

        /// <summary>Publishes the trial book, opens the library and downloads the book.</summary>
        static string DownloadTrialBook(AppSession app)
        {
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            app.Tap("体验课低段");
            return app.WaitFor("[open.png]");
        }

        /// <summary>Opens a unit of the downloaded book: the book's tap opens the content picker on the e-book.</summary>
        static string OpenUnit(AppSession app, string unit, string content = null)
        {
            app.Tap("体验课低段");
            if (content != null)
                TapInner(app, content);
            app.Tap(unit);
            return app.Tap("确定");
        }

        /// <summary>Scans a code with the main screen's scanner (the scanner takes the typed code).</summary>
        static string Scan(AppSession app, string code)
        {
            app.Tap("super_scan_code_m.png");
            app.Type("scan: type the code", code);
            return app.Device.Enter(app.Device.Find(code));
        }

        /// <summary>Taps the view inside a list item (the line under the item's own line).</summary>
        static string TapInner(AppSession app, string text) => app.Device.Tap(app.Device.Find(text) + 1);

        /// <summary>Runs code on the view model of a shown page (the launch's own copy, hence dynamic), on the app's UI thread.</summary>
        static string Run(AppSession app, string viewModel, Action<dynamic> action)
        {
            return app.Device.Command(() =>
            {
                var forms = app.Device.LaunchAssembly("Xamarin.Forms.Core");
                var children = forms.GetType("Xamarin.Forms.IElementController").GetProperty("LogicalChildren");
                object Find(object element)
                {
                    var context = element.GetType().GetProperty("BindingContext").GetValue(element);
                    if (context?.GetType().Name == viewModel)
                        return context;
                    foreach (var child in (IEnumerable)children.GetValue(element))
                        if (Find(child) is object found)
                            return found;
                    return null;
                }
                dynamic application = forms.GetType("Xamarin.Forms.Application").GetProperty("Current").GetValue(null);
                var popup = app.Device.LaunchAssembly("Rg.Plugins.Popup").GetType("Rg.Plugins.Popup.Services.PopupNavigation").GetProperty("Instance");
                var popups = (IEnumerable)popup.PropertyType.GetProperty("PopupStack").GetValue(popup.GetValue(null));
                var pages = new object[] { application.MainPage }.Concat(popups.Cast<object>());
                action(pages.Select(Find).Last(x => x != null));
            });
        }

        /// <summary>Opens a view model's page with its parameter (as an object), as the app's navigation does.</summary>
        static string Navigate(AppSession app, string viewModel, object parameter)
        {
            return app.Device.Command(() =>
            {
                var mvx = app.Device.LaunchAssembly("MvvmCross");
                var service = mvx.GetType("MvvmCross.Navigation.IMvxNavigationService");
                dynamic ioc = mvx.GetType("MvvmCross.Mvx").GetProperty("IoCProvider").GetValue(null);
                object navigation = ioc.Resolve(service);
                var type = app.Device.LaunchAssembly("Wellavio.Teacher.Core").GetType(viewModel);
                service.GetMethods().Single(m => m.Name == "Navigate" && m.GetGenericArguments().Length == 2 && m.GetParameters().Length == 1)
                    .MakeGenericMethod(type, typeof(object)).Invoke(navigation, new[] { parameter });
            });
        }

        /// <summary>The phone's network changes at once, inside a command (reported on the calling thread, as Android does).</summary>
        static void SetNetworkNow(AppSession app, string access, params string[] profiles)
        {
            var essentials = app.Device.LaunchAssembly("Xamarin.Essentials");
            var profile = essentials.GetType("Xamarin.Essentials.ConnectionProfile");
            var list = Array.CreateInstance(profile, profiles.Length);
            for (int i = 0; i < profiles.Length; i++)
                list.SetValue(Enum.Parse(profile, profiles[i]), i);
            essentials.GetType("Xamarin.Essentials.Connectivity").GetMethod("SetNetwork").Invoke(null,
                new object[] { Enum.Parse(essentials.GetType("Xamarin.Essentials.NetworkAccess"), access), list });
        }

        /// <summary>
        /// Taps the library's book; the moment its e-book starts downloading, the phone leaves Wi-Fi for mobile data.
        /// The e-book is made large enough to be still downloading then. Answers the book's download items.
        /// </summary>
        static List<dynamic> StartDownloadAndLeaveWifi(AppSession app)
        {
            lock (app.State)
                Zip(Path.Combine(app.State.FilesDir, "course", Trial + "_ebook.zip"), new[] { 670, 671 },
                    u => EBookUnit(u, "你好").Append(("pad.bin", new byte[64 << 20])).ToArray());
            var items = new List<dynamic>();
            Run(app, "StacksManagerViewModel", vm =>
            {
                bool left = false;
                OnDownloadStatus(app, Trial, "Ebook", "Started", () =>
                {
                    left = true;
                    SetNetworkNow(app, "Internet", "Cellular");
                });
                vm.BookTappedCommand.Execute(vm.SelectedLibraries[0]);
                RunUntil(app, () => left, "the e-book did not start downloading");
                var core = app.Device.LaunchAssembly("Wellavio.Teacher.Core");
                dynamic downloader = core.GetType("Wellavio.Shared.Interface.FileDownloader").GetProperty("Current").GetValue(null);
                items = Enumerable.ToList<dynamic>(downloader.DownloadingItems);
            });
            return items;
        }

        /// <summary>
        /// Calls the action once, the moment the download item of the book the library has loaded (course and type)
        /// reaches the status. The book gets its download item off the UI thread, before the item starts.
        /// </summary>
        internal static void OnDownloadStatus(AppSession app, int course, string type, string status, Action action)
        {
            var books = (IEnumerable)app.Device.LaunchAssembly("Wellavio.Teacher.Core").GetType("Wellavio.Shared.LibraryPageViewModelBase")
                .GetField("LoadedResourceItems", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            dynamic book = books.Cast<dynamic>().Single(b => b.CourseId == course && b.ResourceType.ToString() == type);
            bool done = false;
            ((INotifyPropertyChanged)book.DownloadInfo).PropertyChanged += (info, e) =>
            {
                if (e.PropertyName == "DownloadItem" && ((dynamic)info).DownloadItem is INotifyPropertyChanged item)
                    item.PropertyChanged += (sender, f) =>
                    {
                        if (f.PropertyName == "Status" && ((dynamic)sender).Status.ToString() == status && !done)
                        {
                            done = true;
                            action();
                        }
                    };
            };
        }

        /// <summary>Inside a command: runs the UI thread's queue until done (at most 20 s, else fails with the text).</summary>
        internal static void RunUntil(AppSession app, Func<bool> done, string failure)
        {
            var queue = ((dynamic)app.Device.LaunchAssembly("Mono.Android").GetType("Android.OS.Looper").GetProperty("MainLooper").GetValue(null)).Queue;
            var until = DateTime.UtcNow.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.UtcNow < until, failure);
                queue.RunFor(TimeSpan.FromMilliseconds(50));
            }
        }


        /// <summary>Runs the resource update checker (nothing in the app calls it).</summary>
        static bool CheckUpdate(AppSession app, string check, List<int> units, int course = 0)
        {
            var checker = app.Device.LaunchAssembly("Wellavio.Teacher.Core").GetType("Wellavio.Shared.Service.ResourceUpdateChecker");
            return ((System.Threading.Tasks.Task<bool>)checker.GetMethod(check).Invoke(null, new object[] { units, course })).Result;
        }

        /// <summary>A file of the app's downloaded resources on the device (resources/ebook, workbook, cd).</summary>
        internal static string DeviceResource(string path) => Path.Combine(Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR"),
            "sdcard/Android/data/wellavio.teacher.droid/files/resources", path);

        /// <summary>
        /// Puts a course's resources on the server as the app downloads them. A book (e-book, CD, workbook) is a zip
        /// of one folder per unit, served under files/ and named by the course_files catalogue (the whole book) or by
        /// the unit's res_file (one unit, for updates). A unit's e-book folder holds its pages (config_file names
        /// them) with their image and audio, its CD folder the caption XML and the audio, its workbook folder the
        /// titles as data.json.
        /// </summary>
        static void Publish(ServerState state, int course, params int[] units)
        {
            var dir = Path.Combine(state.FilesDir, "course");
            Directory.CreateDirectory(dir);
            Zip(Path.Combine(dir, course + "_ebook.zip"), units, u => EBookUnit(u, "你好"));
            Zip(Path.Combine(dir, course + "_cd.zip"), units, u => new[]
            {
                ("cd.xml", Text("<UnitCdItem><UnitId>" + u + "</UnitId><IsWorkbook>false</IsWorkbook><AudioFile>cd.mp3</AudioFile><CdItems>" +
                    "<CdTimedItem><StartTime>0</StartTime><Title>Part A</Title><Content>Unit " + u + " song</Content></CdTimedItem></CdItems></UnitCdItem>")),
                // Ten seconds of audio (the player takes 16 bytes a millisecond).
                ("cd.mp3", new byte[160000]),
            });
            Zip(Path.Combine(dir, course + "_workbook.zip"), units, u => new[] { ("data.json", WorkbookUnit(course, u)) });
            lock (state)
            {
                var c = state.Catalog;
                foreach (var (type, name) in new[] { (1, "workbook"), (2, "ebook"), (4, "cd") })
                    c.CourseFiles.Add(new CourseFile { CourseId = course, Type = type, Name = $"course_{course}_{name}.zip", ResFile = $"course/{course}_{name}.zip" });
                foreach (var u in units)
                {
                    c.Units.First(x => x.Id == u).HasCd = 1;
                    c.Ebooks.Add(new EbookRes { UnitId = u, CourseId = course, ConfigFile = "p1.xml;p2.xml", Version = 1, ResFile = $"ebook_{u}.zip" });
                    c.Cds.Add(new CdRes { UnitId = u, CourseId = course, HasBook = 1, ConfigFile = "cd.xml", Version = 1, ResFile = $"cd_{u}.zip" });
                    c.Workbooks.Add(new WorkbookRes { UnitId = u, CourseId = course, FileVer = 1, TitleVer = 1, ResFile = $"workbook_{u}.zip" });
                }
            }
        }

        /// <summary>A unit's workbook titles (its data.json): one title with one subtitle.</summary>
        static byte[] WorkbookUnit(int course, int unit) => Text("{\"word\":[],\"title\":[{\"Id\":" + unit * 100 + ",\"course_id\":" + course +
            ",\"unit_id\":" + unit + ",\"Template\":\"L1_1\",\"Title\":\"Listen\",\"ClassHour\":0,\"order_num\":1}]," +
            "\"subtitle\":[{\"Id\":" + unit * 1000 + ",\"title_id\":" + unit * 100 + ",\"Title\":\"Q1\",\"Answer\":\"A\",\"order_num\":1}]}");

        /// <summary>A unit's e-book: two pages, each its image with one sentence over the whole image (its translation and audio sN.mp3).</summary>
        static (string, byte[])[] EBookUnit(int unit, string text) => new[] { 1, 2 }.SelectMany(n => new[]
        {
            ($"p{n}.xml", Text("<EBook><UnitNo>" + unit + "</UnitNo><CourseName>c</CourseName><ImageName>p" + n + ".png</ImageName>" +
                "<ImageWidth>40</ImageWidth><ImageHeight>30</ImageHeight><ItemList><Item><XPosition>0</XPosition><YPosition>0</YPosition>" +
                "<Width>40</Width><Height>30</Height><Translate>第" + unit + "单元" + text + "</Translate><Audios><AudioName>s" + n + ".mp3</AudioName></Audios></Item></ItemList></EBook>")),
            ($"p{n}.png", Png()),
            // Ten seconds of audio (the player takes 16 bytes a millisecond).
            ($"s{n}.mp3", new byte[160000]),
        }).ToArray();

        internal static byte[] Text(string s) => Encoding.UTF8.GetBytes(s);

        internal static byte[] Png()
        {
            using var bitmap = new SKBitmap(40, 30);
            bitmap.Erase(SKColors.White);
            return bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray();
        }

        /// <summary>A zip of one folder per unit (its directory entry first, as the app's unzip wants) with the unit's files.</summary>
        internal static void Zip(string path, int[] units, Func<int, (string name, byte[] data)[]> files)
        {
            using var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create);
            foreach (var u in units)
            {
                zip.CreateEntry(u + "/");
                foreach (var (name, data) in files(u))
                {
                    using var s = zip.CreateEntry(u + "/" + name, CompressionLevel.NoCompression).Open();
                    s.Write(data);
                }
            }
        }
    }
}
