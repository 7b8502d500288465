using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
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

        [Fact]
        public void LibraryDownloadsABookFromTheServerAndDeletesIt()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            Assert.Contains("[download.png] | 体验课低段", OpenLibrary(app));

            var screen = app.Tap("体验课低段");

            Assert.Contains("[open.png] | 体验课低段", screen);
            Assert.True(File.Exists(DeviceResource("ebook/671/p1.xml")));
            Assert.True(File.Exists(DeviceResource("cd/670/cd.mp3")));
            Assert.True(File.Exists(DeviceResource("workbook/670/data.json")));
            lock (app.State)
                Assert.True(app.State.FindAccount(Dean).Grants.ContainsKey(Trial));

            // A long press on the book (the list's ItemHolding) asks to delete it.
            Run(app, "StacksManagerViewModel", vm => vm.DeleteBookCommand.Execute(vm.SelectedLibraries[0]));
            screen = app.Tap("确定");

            Assert.Contains("[download.png] | 体验课低段", screen);
            Assert.False(Directory.Exists(DeviceResource("ebook/671")));
        }

        [Fact]
        public void OnMobileDataTheWifiOnlyDownloadAsksFirst()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            SetNetwork(app, "Cellular");

            Assert.Contains("您正处于非WIFI环境,是否继续下载此资源?", app.Tap("体验课低段"));
            var screen = app.Tap("取消");

            Assert.Contains("[download.png] | 体验课低段", screen);
            lock (app.State)
                Assert.False(app.State.FindAccount(Dean).Grants.ContainsKey(Trial));

            app.Tap("体验课低段");
            Assert.Contains("[open.png] | 体验课低段", app.Tap("| 继续"));
        }

        [Fact]
        public void LibraryUpdatesTheUnitsTheServerChanged()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            app.Tap("体验课低段");
            // A new edition of unit 671's e-book.
            Zip(Path.Combine(app.State.FilesDir, "ebook_671.zip"), new[] { 671 }, u => EBookUnit(u, "新版"));
            lock (app.State)
                app.State.Catalog.Ebooks.First(x => x.UnitId == 671).Version = 2;

            app.Tap("winClose.png");
            Assert.Contains("[update.png] | 体验课低段", RunLibraryCommand(app));
            var screen = app.Tap("体验课低段");

            Assert.Contains("[open.png] | 体验课低段", screen);
            Assert.Contains("新版", File.ReadAllText(DeviceResource("ebook/671/p1.xml")));
            app.Tap("winClose.png");
            Assert.Contains("[open.png] | 体验课低段", RunLibraryCommand(app));
        }

        [Fact]
        public void EBookShowsTheChosenUnitAndTranslatesATouchedSentence()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            app.Tap("体验课低段");

            app.Tap("体验课低段");
            app.Tap("U2");
            var screen = app.Tap("确定");

            Assert.Contains("nav: MainTabbedPage \"班級管理\" > StacksManagerPage > EBookPhonePage", screen);
            Assert.Contains("tap: 2 | 1 | / | 1", screen);
            // The page's touch effect (SkiaSharpTouchEffect) has no Android side in the head, so a touch on the page
            // never arrives; the page would hand the touched sentence to the view model as this.
            screen = Run(app, "EBookPhoneViewModel", vm => vm.TouchedRegion(0));
            Assert.Contains("第671单元你好", screen);

            Assert.Contains("nav: MainTabbedPage \"班級管理\" > StacksManagerPage", app.Tap("grxx_fh.png"));
        }

        [Fact]
        public void CdPlayerPlaysAUnitAndMovesToOthers()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            app.Tap("体验课低段");
            app.Tap("体验课低段");
            TapInner(app, "课本CD音频");
            app.Tap("U1");
            var screen = app.Tap("确定");
            Assert.Contains("CdPlayPage", screen);
            Assert.Contains("Unit 670 song", screen);

            app.Tap("play.png");
            Assert.Contains("label: 00:01\n 11  label: 00:10", app.Wait(1000));
            screen = app.Tap("blueRight.png");
            Assert.Contains("Unit 671 song", screen);

            app.Tap("Unit 2");
            app.Tap("U1");
            Assert.Contains("Unit 670 song", app.Tap("确定"));
        }

        [Fact]
        public void ContentPickerTakesTheReaderFromTheBookToTheCd()
        {
            using var app = new AppSession();
            Publish(app.State, Trial, 670, 671);
            OpenLibrary(app);
            app.Tap("体验课低段");
            app.Tap("体验课低段");
            app.Tap("U1");
            app.Tap("确定");

            app.Tap("btn_content.png");
            TapInner(app, "课本CD音频");
            Assert.Contains("还没有指定单元", app.Tap("确定"));
            app.Tap("[确定]");
            app.Tap("U2");
            var screen = app.Tap("确定");

            Assert.Contains("StacksManagerPage > CdPlayPage", screen);
            Assert.Contains("Unit 671 song", screen);
        }

        /// <summary>Logs in on the classic main screen and opens the library (体验课 tab).</summary>
        static string OpenLibrary(AppSession app)
        {
            app.LogIn(Dean, Password, "体验课和老进阶");
            return RunLibraryCommand(app);
        }

        /// <summary>The class tab's library command, which no view of the tab binds.</summary>
        static string RunLibraryCommand(AppSession app) => Run(app, "ToClassViewModel", vm => vm.LibraryCommand.Execute(null));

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

        static string SetNetwork(AppSession app, params string[] profiles)
        {
            return app.Device.Command(() =>
            {
                var essentials = app.Device.LaunchAssembly("Xamarin.Essentials");
                var profile = essentials.GetType("Xamarin.Essentials.ConnectionProfile");
                var list = Array.CreateInstance(profile, profiles.Length);
                for (int i = 0; i < profiles.Length; i++)
                    list.SetValue(Enum.Parse(profile, profiles[i]), i);
                essentials.GetType("Xamarin.Essentials.Connectivity").GetMethod("SetNetwork").Invoke(null,
                    new object[] { Enum.Parse(essentials.GetType("Xamarin.Essentials.NetworkAccess"), "Internet"), list });
            });
        }

        /// <summary>A file of the app's downloaded resources on the device (resources/ebook, workbook, cd).</summary>
        static string DeviceResource(string path) => Path.Combine(Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR"),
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
            Zip(Path.Combine(dir, course + "_workbook.zip"), units, u => new[]
            {
                ("data.json", Text("{\"word\":[],\"title\":[{\"Id\":" + u * 100 + ",\"course_id\":" + course + ",\"unit_id\":" + u +
                    ",\"Template\":\"L1_1\",\"Title\":\"Listen\",\"ClassHour\":0,\"order_num\":1}]," +
                    "\"subtitle\":[{\"Id\":" + u * 1000 + ",\"title_id\":" + u * 100 + ",\"Title\":\"Q1\",\"Answer\":\"A\",\"order_num\":1}]}")),
            });
            lock (state)
            {
                var c = state.Catalog;
                foreach (var (type, name) in new[] { (1, "workbook"), (2, "ebook"), (4, "cd") })
                    c.CourseFiles.Add(new CourseFile { CourseId = course, Type = type, Name = $"course_{course}_{name}.zip", ResFile = $"course/{course}_{name}.zip" });
                foreach (var u in units)
                {
                    c.Units.First(x => x.Id == u).HasCd = 1;
                    c.Ebooks.Add(new EbookRes { UnitId = u, CourseId = course, ConfigFile = "p1.xml", Version = 1, ResFile = $"ebook_{u}.zip" });
                    c.Cds.Add(new CdRes { UnitId = u, CourseId = course, HasBook = 1, ConfigFile = "cd.xml", Version = 1, ResFile = $"cd_{u}.zip" });
                    c.Workbooks.Add(new WorkbookRes { UnitId = u, CourseId = course, FileVer = 1, TitleVer = 1, ResFile = $"workbook_{u}.zip" });
                }
            }
        }

        /// <summary>A unit's e-book: one page (its image, one sentence over the whole image with its translation and audio).</summary>
        static (string, byte[])[] EBookUnit(int unit, string text) => new[]
        {
            ("p1.xml", Text("<EBook><UnitNo>" + unit + "</UnitNo><CourseName>c</CourseName><ImageName>p1.png</ImageName>" +
                "<ImageWidth>40</ImageWidth><ImageHeight>30</ImageHeight><ItemList><Item><XPosition>0</XPosition><YPosition>0</YPosition>" +
                "<Width>40</Width><Height>30</Height><Translate>第" + unit + "单元" + text + "</Translate><Audios><AudioName>s1.mp3</AudioName></Audios></Item></ItemList></EBook>")),
            ("p1.png", Png()),
            ("s1.mp3", new byte[16000]),
        };

        static byte[] Text(string s) => Encoding.UTF8.GetBytes(s);

        static byte[] Png()
        {
            using var bitmap = new SKBitmap(40, 30);
            bitmap.Erase(SKColors.White);
            return bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray();
        }

        /// <summary>A zip of one folder per unit (its directory entry first, as the app's unzip wants) with the unit's files.</summary>
        static void Zip(string path, int[] units, Func<int, (string name, byte[] data)[]> files)
        {
            using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
            foreach (var u in units)
            {
                zip.CreateEntry(u + "/");
                foreach (var (name, data) in files(u))
                {
                    using var s = zip.CreateEntry(u + "/" + name).Open();
                    s.Write(data);
                }
            }
        }
    }
}
