/*
 * Drives the app through an AppSession to check a teacher's class pages in super mode: the class
 * week and its completion figures, sending a week of works, today's homework, class and student
 * mistakes, the talkie, the teacher's check, dictation and the downloaded preview. Each test
 * builds a Scene with Arrange and seeds state under a lock on app.State: Sent adds homework parts,
 * and BookOnDevice writes the book's SQLite rows into the device directory. OpenClass then logs in
 * and opens the class before the test taps through screens. Assertions read the screen text each
 * tap returns, and some read server state back under the same lock.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SQLite;
using Wellavio.Server;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xunit;

namespace Wellavio.Tests
{
    // Homework in super mode: the class's week (发收练习 → a class), sending it, today's homework, mistakes, talkie,
    // dictation and preview. The sample dean 13800000001 teaches 一班 of SUPER 1 (units u1 1201, u2 1202) with 小明 and 小红.
    public class SuperHomeworkTests
    {
        /// <summary>
        /// Bundles the session with the sample accounts and class of one test, so each helper takes
        /// a single argument.
        /// </summary>
        sealed class Scene
        {
            public AppSession App;
            public Account Dean;
            public Student Ming, Hong;
            public ClassRoom Class;
        }

        /// <summary>
        /// Finds the dean and the two students by their phone numbers and adds a class of course
        /// 231 holding both. Sent, BookOnDevice and OpenClass use this class's Id and the dean's
        /// Id, so Arrange must run before them.
        /// </summary>
        static Scene Arrange(AppSession app)
        {
            var s = new Scene { App = app, Dean = app.State.FindAccount("13800000001"), Ming = app.State.FindStudent("13900000001"), Hong = app.State.FindStudent("13900000002") };
            s.Class = app.State.AddClass(s.Dean, "一班", 231, s.Ming, s.Hong);
            return s;
        }

        /// <summary>Homework of the class for unit u1 sent on a day, done by some students (as the student app would report).</summary>
        static HomeworkPart Sent(Scene s, int type, DateTime day, params Student[] doneBy)
        {
            // The lock covers both NextId and the Homework list, so two parts never take the same
            // ids while the running app also uses the state.
            lock (s.App.State)
            {
                // NextId moves on by two for each part: the part and its send take the new value,
                // and PartsId takes the one below it. For example, NextId 10 gives Id and SendId
                // 12, PartsId 11 and leaves NextId at 12.
                var id = s.App.State.NextId += 2;
                // Every part is for unit 1201 of course 231. A test that needs another unit sets
                // UnitId on the returned part afterwards. SendTime is 8 a.m. local time on the
                // given day, in Unix seconds.
                var part = new HomeworkPart
                {
                    Id = id, SendId = id, PartsId = id - 1, ClassId = s.Class.Id, TeacherId = s.Dean.Id, Type = type, CourseId = 231, UnitId = 1201,
                    SendTime = new DateTimeOffset(day.Date.AddHours(8)).ToUnixTimeSeconds(),
                };
                // Each listed student gets a result finished ten minutes after sending, with 4 of
                // 5 correct. A student left out has no result, so in the first test one done of
                // two shows as 50% and a part done by nobody shows as 0%.
                part.Results.AddRange(doneBy.Select(x => new HomeworkResult { StudentId = x.Id, CompleteTime = part.SendTime + 600, CorrectNum = 4, TitleNum = 5 }));
                s.App.State.Homework.Add(part);
                return part;
            }
        }

        /// <summary>
        /// The class's book on the device, as a finished download leaves it (the course granted to the teacher, its
        /// workbook and e-book openable), with the workbook data the app reads from its database: a title of u1 and
        /// its subtitle, and the given rows.
        /// </summary>
        static void BookOnDevice(Scene s, params object[] rows)
        {
            // Records the grant under course 231 with the current Unix time. The same lock as Sent
            // guards the dean's Grants.
            lock (s.App.State)
                s.Dean.Grants[231] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // The device directory comes from the WELLAVIO_DEVICE_DIR environment variable. If it
            // is unset, Path.Combine throws on the null.
            var dir = Path.Combine(Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR"), "files");
            Directory.CreateDirectory(dir);
            // The using declaration disposes the connection when the method returns, after every
            // row is written.
            using var db = new SQLiteConnection(Path.Combine(dir, DbHelper.DbFile));
            // The fixed rows go in first and the test's extra rows after them. Extra titles and
            // subtitles therefore follow title 501 and subtitle 601, and the tests give them
            // higher Order values.
            foreach (var row in new object[]
            {
                new DownloadBookResource { CourseId = 231, ResourceType = ResourceType.Workbook, CurrentState = BookState.CanOpen },
                new DownloadBookResource { CourseId = 231, ResourceType = ResourceType.Ebook, CurrentState = BookState.CanOpen },
                new HomeworkWorkbookTitle { Id = 501, CourseId = 231, UnitId = 1201, Template = "L1-1-1", Description = "听录音选图片", Title = "Listen and choose", ClassHour = -1, Order = 1 },
                new HomeworkWorkbookSubTitle { Id = 601, CourseId = 231, TitleId = 501, Title = "apple", Answer = "1", Image = "apple||pear", Order = 1 },
            }.Concat(rows))
            {
                // Runs for every row, so each row type's table exists before its insert. Rows that
                // share a type share one table, so their ids must differ.
                db.CreateTable(row.GetType());
                db.Insert(row);
            }
        }

        /// <summary>
        /// Returns the screen text after the last tap, which is the class's week page.
        /// </summary>
        static string OpenClass(Scene s)
        {
            s.App.LogIn("13800000001", "abc123");
            s.App.Tap("发收练习");
            return s.App.Tap("一班");
        }

        /// <summary>Taps the view of a list item (the line below the item's own line), as a finger on the item does.</summary>
        static string TapInItem(AppSession app, string text) => app.Device.Tap(app.Device.Find(text) + 1);

        /// <summary>A cell of the send page's week grid: day 0 is the first column, rows 预习 练习 错题 晨读 听写 句群阅读.</summary>
        static string TapCell(AppSession app, int day, int row) => app.Device.Tap(app.Device.Find("image: super_homework_") + day * 6 + row);

        /// <summary>
        /// One student has done the type 0 part and nobody has done the type 7 part. The class view
        /// therefore shows 50% and 0%.
        /// </summary>
        [Fact]
        public void TheClassWeekShowsEachWorksCompletionAndOneStudentsWhenSimulatingAParent()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // A remark set for the first student is shown as that student's label once they are
            // chosen.
            lock (app.State)
                s.Dean.Remarks[s.Ming.Id] = "小明";
            Sent(s, 0, DateTime.Today, s.Ming);
            Sent(s, 7, DateTime.Today);

            var screen = OpenClass(s);
            Assert.Contains("label: 一班", screen);
            Assert.Contains("tap: 50%", screen);
            Assert.Contains("tap: 0%", screen);

            // Choosing the first student simulates that student's parent. Their one finished work
            // then reads 100%, and the class figure of 50% is gone.
            app.Tap("选择学生");
            TapInItem(app, "13900000001");
            screen = app.Tap("确 定");
            Assert.Contains("label: 小明", screen);
            Assert.Contains("tap: 100%", screen);
            Assert.DoesNotContain("50%", screen);

            // Going back returns to the class view with its own figures.
            screen = app.Back();
            Assert.Contains("label: 一班", screen);
            Assert.Contains("tap: 50%", screen);
        }

        [Fact]
        public void SendingTheWeekStoresEachChosenWorkForItsDay()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // Opens the week page for unit u1 and its send grid.
            OpenClass(s);
            app.Tap("u1");
            app.Tap("布置练习");

            // A cell of every row: the catalogue names the works of 练习 and 晨读, the other types have the unit's own.
            foreach (var (day, row) in new[] { (0, 0), (0, 2), (0, 4), (2, 1), (2, 3), (2, 5) })
                TapCell(app, day, row);
            // Sending asks for confirmation, and only the tap on 确认 stores the parts.
            app.Tap("发送");
            var screen = app.Tap("确认");

            Assert.Contains("练习发送成功", screen);
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage", screen);
            Assert.Contains("tap: 0%", screen);
            lock (app.State)
            {
                // Sorts by SendTime and then by Type so that the order stays fixed when several
                // parts share a day.
                var parts = app.State.Homework.OrderBy(x => x.SendTime).ThenBy(x => x.Type).ToList();
                // The three cells of day 0 give types 1, 2 and 3. The three cells of day 2 give
                // types 0, 5 and 7.
                Assert.Equal(new[] { 1, 2, 3, 0, 5, 7 }, parts.Select(x => x.Type));
                Assert.All(parts, x => Assert.Equal((s.Class.Id, 1201, 0), (x.ClassId, x.UnitId, x.IsCustom)));
                // The two works named by the catalogue keep the catalogue's names and ids, 50001
                // and 50002. The other four carry the unit's name u1 and its id 1201.
                Assert.Equal(new[] { "u1", "u1", "u1", "练习册", "u1", "国元晨读" }, parts.Select(x => x.Name));
                Assert.Equal(new[] { "1201", "1201", "1201", "50001", "1201", "50002" }, parts.Select(x => x.Data.Single().ToString()));
                // Column 0 is today and column 2 is two days later. Distinct folds the six parts
                // into those two dates.
                Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(2) }, parts.Select(x => DateTimeOffset.FromUnixTimeSeconds(x.SendTime).LocalDateTime.Date).Distinct());
            }
        }

        [Fact]
        public void TodaysHomeworkListsTheStudentsAndTheBellRemindsOneWhoHasNotDoneIt()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // Only the first student has a result for today's part.
            Sent(s, 0, DateTime.Today, s.Ming);
            OpenClass(s);

            var screen = app.Tap("当日学生练习情况");
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperTodayHomeworkPage", screen);
            Assert.Contains("小明", screen);
            Assert.Contains("小红", screen);

            // Tapping the bell disables it and stores a hint only for the student without a
            // result.
            screen = app.Tap("tap: image: super_ding.png");
            Assert.Contains("super_ding.png (disabled)", screen);
            lock (app.State)
                Assert.Equal(new[] { s.Hong.Id }, s.Class.Hints.Keys);
        }

        [Fact]
        public void TodaysHomeworkOpensOnTheWeeksLastDayAfterSwitchingUnits()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // u1's week began six days ago, so today is its last day; u2 was sent to last, so the page opens on it.
            Sent(s, 0, DateTime.Today.AddDays(-6));
            Sent(s, 0, DateTime.Today, s.Ming);
            var u2 = Sent(s, 0, DateTime.Today);
            lock (app.State)
                u2.UnitId = 1202;
            OpenClass(s);
            // Switches to u1, so today's homework must come from u1's week and not from u2's.
            app.Tap("u1");

            var screen = app.Tap("当日学生练习情况");
            Assert.DoesNotContain("当日无练习", screen);
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperTodayHomeworkPage", screen);
        }

        [Fact]
        public void AStudentsWeekThatHasEndedHasNoHomeworkToday()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // The week began seven days ago, on today's weekday, and ended yesterday.
            Sent(s, 0, DateTime.Today.AddDays(-7), s.Ming);
            OpenClass(s);
            app.Tap("选择学生");
            TapInItem(app, "13900000001");
            app.Tap("确 定");

            var screen = app.Tap("当日学生练习情况");
            // With no work today the app shows a toast and does not open SuperTodayHomeworkPage.
            Assert.Contains("~ toast: 当日无练习", screen);
            Assert.DoesNotContain("SuperTodayHomeworkPage", screen);
        }

        [Fact]
        public void TheTalkieOfTheUnitShowsItsTitlesOneAfterAnother()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            lock (app.State)
            {
                // Two talkie titles of unit 1201 with TitleIds 1 and 2. The first title's content
                // shows when the page opens.
                app.State.Catalog.Talkie.Add(new TalkieItem { Id = 11, ModelId = 9101, UnitId = 1201, TitleId = 1, DisplayType = 0, Form = 2, Content = "Good morning!", Description = "talkie/1201_1.mp3" });
                app.State.Catalog.Talkie.Add(new TalkieItem { Id = 12, ModelId = 9101, UnitId = 1201, TitleId = 2, DisplayType = 1, Form = 2, Content = "How are you?", Description = "talkie/1201_2.mp3" });
            }
            OpenClass(s);
            app.Tap("u1");

            var screen = app.Tap("晨读");
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperTalkiePage", screen);
            Assert.Contains("Good morning!", screen);
            Assert.DoesNotContain("播放出错了", screen);

            // A tap on super_backward_btn.png shows the second title.
            screen = app.Tap("super_backward_btn.png");
            Assert.Contains("How are you?", screen);
        }

        [Fact]
        public void TheTalkieOfAUnitWithoutTitlesStaysOpenWhenSteppedThrough()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            OpenClass(s);
            app.Tap("u1");
            app.Tap("晨读");

            // With no talkie titles, the test taps both step buttons. The two screens are joined,
            // so one check covers both taps.
            var screen = app.Tap("super_backward_btn.png");
            screen += app.Tap("super_foreward_btn.png");

            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperTalkiePage", screen);
            Assert.DoesNotContain("crash", screen);
        }

        [Fact]
        public void ClassMistakesListTheTitlesWrongAndWhoGotThemWrong()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // The book gives title 501 with its single subtitle 601, which the mistake below
            // points at.
            BookOnDevice(s);
            // One mistake ties the first student and this class to title 501 and subtitle 601.
            lock (app.State)
                app.State.Mistakes.Add(new Mistake { Id = 801, CourseId = 231, UnitId = 1201, ModuleId = 1, StudentId = s.Ming.Id, ClassId = s.Class.Id, TitleId = 501, SubtitleId = 601 });
            OpenClass(s);

            var screen = app.Tap("班级错题");
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperMistakeRecorderPage", screen);
            // The 1/2 matches one wrong student out of the class's two.
            Assert.Contains("听录音选图片 | 1/2", screen);

            // Opening the title lists its wrong subtitle and only the student who got it wrong.
            screen = TapInItem(app, "听录音选图片");
            Assert.Contains("> SuperMistakeDetailPage", screen);
            Assert.Contains("label: apple", screen);
            Assert.Contains("label: 小明", screen);
            Assert.DoesNotContain("小红", screen);
        }

        [Fact]
        public void TheTeachersCheckStepsThroughTheUnitsTitles()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // A second subtitle of title 501 gives the check two items to step through, shown as
            // tap: 2.
            BookOnDevice(s, new HomeworkWorkbookSubTitle { Id = 602, CourseId = 231, TitleId = 501, Title = "banana", Answer = "2", Image = "banana||pear", Order = 2 });
            OpenClass(s);
            app.Tap("u1");

            var screen = app.Tap("tap: 练习");
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperCheckMistakePage", screen);
            Assert.Contains("tap: 2", screen);
            Assert.Contains("label: apple", screen);

            // The backward button moves on to the second subtitle, and the first one's label
            // leaves the screen.
            screen = app.Tap("super_backward_btn.png");
            Assert.Contains("label: banana", screen);
            Assert.DoesNotContain("label: apple", screen);
        }

        [Fact]
        public void TheCheckShowsTheAnswersGivenWhenItComesBackToATitle()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // After u1's first title: a choice for one blank, and a word to write beside one picture to colour.
            BookOnDevice(s, new HomeworkWorkbookTitle { Id = 502, CourseId = 231, UnitId = 1201, Template = "L3-2-1", Description = "选词填空", Title = "I ____ apples.", ClassHour = -1, Order = 2 },
                new HomeworkWorkbookSubTitle { Id = 602, CourseId = 231, TitleId = 502, Title = "like||likes", Answer = "1", Order = 1 },
                new HomeworkWorkbookTitle { Id = 503, CourseId = 231, UnitId = 1201, Template = "L9-3", Description = "涂色写词", Title = "Colour it", ClassHour = -1, Order = 3 },
                new HomeworkWorkbookSubTitle { Id = 603, CourseId = 231, TitleId = 503, Title = "It is ____.", Image = "apple:0,0,40,30", Answer = "red||0|2", Order = 1 });
            // The colouring subtitle names its image apple, so apple.png is written into the
            // unit's workbook folder on the device.
            var pictures = ResourceTests.DeviceResource("workbook/1201");
            Directory.CreateDirectory(pictures);
            File.WriteAllBytes(Path.Combine(pictures, "apple.png"), ResourceTests.Png());
            OpenClass(s);
            app.Tap("u1");
            app.Tap("tap: 练习");

            // Steps from title 501 to the choice title and picks likes for its blank.
            app.Tap("super_backward_btn.png");
            app.Tap("tap: ____");
            app.Tap("likes");
            // Moves on to the colouring title and types red into its empty entry.
            app.Tap("super_backward_btn.png");
            app.Type("entry: ()", "red");

            // Stepping back to the choice title shows the picked word on the blank.
            var screen = app.Tap("super_foreward_btn.png");
            // Removing carriage returns lets the line-ending match hold on any platform.
            Assert.Contains("tap: likes\n", screen.Replace("\r", ""));
            // Returning to the colouring title shows the typed word still in the entry.
            screen = app.Tap("super_backward_btn.png");
            Assert.Contains("entry: red\n", screen.Replace("\r", ""));
        }

        [Fact]
        public void DictationGoesThroughTheUnitsWords()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            // Two words of unit 1201, in the order apple, then banana.
            BookOnDevice(s, new HomeworkWord { Id = 701, CourseId = 231, UnitId = 1201, Word = "apple", Translation = "苹果", Order = 1 },
                new HomeworkWord { Id = 702, CourseId = 231, UnitId = 1201, Word = "banana", Translation = "香蕉", Order = 2 });
            OpenClass(s);
            app.Tap("u1");

            // Each word is asked at random by its word or by its meaning.
            var screen = app.Tap("听写");
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperDictationPage", screen);
            // tap: 2 shows the count of the unit's words.
            Assert.Contains("tap: 2", screen);
            // The match accepts either the word or its meaning, since the app picks one at random.
            Assert.Matches("label: (apple|苹果)\n", screen.Replace("\r", ""));

            // blueRight.png moves to the second word.
            screen = app.Tap("blueRight.png");
            Assert.Matches("label: (banana|香蕉)\n", screen.Replace("\r", ""));
        }

        [Fact]
        public void AStudentsMistakesAreGoneThroughFromTheirReport()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            BookOnDevice(s);
            // A part of type 8 sent today is done by the first student, which puts 50% on the
            // class page.
            Sent(s, 8, DateTime.Today, s.Ming);
            lock (app.State)
                app.State.Mistakes.Add(new Mistake { Id = 801, CourseId = 231, UnitId = 1201, ModuleId = 1, StudentId = s.Ming.Id, ClassId = s.Class.Id, TitleId = 501, SubtitleId = 601, History = 1 });
            OpenClass(s);
            // The 50% figure opens the list of students for that work.
            app.Tap("tap: 50%");

            var screen = TapInItem(app, "小明");
            Assert.Contains("> SuperStudentInformationPage", screen);
            screen = app.Tap("查看错题");
            Assert.Contains("> SuperStudentMistakePage", screen);
            Assert.Contains("M1 u1 | 听力 | x 1", screen);

            // Ticking the item's box shows the count beside the button.
            screen = app.Tap("tap: (BoxView)");
            Assert.Contains("查看错题 | x 1", screen);
            screen = app.Tap("查看错题");
            Assert.Contains("> SuperCheckMistakePage", screen);
            Assert.Contains("label: apple", screen);
            // Opening the check once from the report leaves the class's MistakeViews at 1.
            lock (app.State)
                Assert.Equal(1, s.Class.MistakeViews);
        }

        [Fact]
        public void ThePreviewOfTheNextUnitIsDownloadedAndItsTaskPlaysItsVideo()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            BookOnDevice(s);
            // The preview (preview_231.zip): a folder per unit with its missions and their resources in data.json.
            ResourceTests.Zip(Path.Combine(app.State.FilesDir, "preview_231.zip"), new[] { 1202 }, u => new[]
            {
                ("data.json", ResourceTests.Text("{\"mission\":[{\"Id\":901,\"Name\":\"任务1\",\"Title\":\"Say hello\",\"course_id\":231,\"unit_id\":1202,\"order_num\":1,\"Template\":\"PS1\"}]," +
                    "\"resource\":[{\"Id\":951,\"course_id\":231,\"unit_id\":1202,\"mission_id\":901,\"Content\":\"Hello!\",\"Translation\":\"你好！\",\"Audio\":\"hello.mp3\",\"Video\":\"hello.mp4\",\"order_num\":1}]}")),
                ("hello.mp4", ResourceTests.Text("video")),
            });
            // The preview zip is placed in FilesDir with a folder for unit 1202. Its data.json
            // holds a single mission, and the mission has a single resource that has a video.
            OpenClass(s);
            app.Tap("u1");

            var screen = app.Tap("预习");
            // The preview is not unpacked yet, so the page offers the download first.
            Assert.Contains("当前册别预习内容还未下载", screen);
            screen = app.Tap("下载");
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperPreviewListPage", screen);
            // Unit 1202 is listed as M1-U2, the unit after u1.
            Assert.Contains("label: M1-U2", screen);
            Assert.Contains("任务1 | Say hello", screen);

            screen = TapInItem(app, "任务1");
            Assert.Contains("> SuperPreviewTaskPage", screen);
            Assert.Contains("label: Hello!", screen);
            Assert.Contains("label: 你好！", screen);
            // The play button opens the video in a VideoPlayerPage popup.
            screen = app.Tap("superPlay.png");
            Assert.Contains("popup VideoPlayerPage", screen);
            // Its cover's play button opens the video, which takes the cover's place.
            screen = app.Tap("(ColorChangableButton)");
            // Exactly one ColorChangableButton is left after the tap, because the video has taken
            // the cover's place.
            Assert.Single(Regex.Matches(screen, "ColorChangableButton"));
            // The zip's video is unpacked exactly once, into resources/preview/1202 under the
            // device directory.
            Assert.Single(Directory.GetFiles(Environment.GetEnvironmentVariable("WELLAVIO_DEVICE_DIR"), "hello.mp4", SearchOption.AllDirectories),
                f => f.EndsWith(Path.Combine("resources", "preview", "1202", "hello.mp4")));
        }

        [Fact]
        public void ThePreviewOpenedAgainWhileItsDownloadEndsKeepsNoSpinnerOverItsProgress()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            BookOnDevice(s);
            ResourceTests.Zip(Path.Combine(app.State.FilesDir, "preview_231.zip"), new[] { 1202 }, u => new[]
            {
                ("data.json", ResourceTests.Text("{\"mission\":[{\"Id\":901,\"Name\":\"任务1\",\"Title\":\"Say hello\",\"course_id\":231,\"unit_id\":1202,\"order_num\":1,\"Template\":\"PS1\"}]}")),
            });
            OpenClass(s);
            app.Tap("u1");
            app.Tap("预习");
            // Stays null unless the callback runs. Assert.False then fails on null, so the test
            // also proves the callback ran.
            bool? loading = null;
            // The moment the file has arrived (before it is unpacked), the user leaves the preview and opens it again.
            app.Device.Command(() =>
            {
                // Reaches Xamarin.Forms' Application.Current through reflection on the app's
                // loaded assembly. dynamic lets the page members be used without the app's types.
                dynamic application = app.Device.LaunchAssembly("Xamarin.Forms.Core").GetType("Xamarin.Forms.Application").GetProperty("Current").GetValue(null);
                // The top of the main page's navigation stack is the page on screen.
                dynamic Top() => ((IEnumerable)application.MainPage.Navigation.NavigationStack).Cast<object>().Last();
                dynamic Shown(string page)
                {
                    // Waits until the named page is on top, and fails with a message if it never
                    // gets there.
                    ResourceTests.RunUntil(app, () => Top().GetType().Name == page, page + " is not shown");
                    return Top().BindingContext;
                }
                // Runs once the course 231 preview download reports Completed. The test closes the
                // list, opens the preview again from the class page and records whether it shows
                // as loading.
                ResourceTests.OnDownloadStatus(app, 231, "Preview", "Completed", () =>
                {
                    Shown("SuperPreviewListPage").ClosedCommand.Execute(null);
                    Shown("SuperCheckHomeworkStatusPage").ToPreviewPageCommand.Execute(null);
                    loading = Shown("SuperPreviewListPage").IsLoading;
                });
            });

            // This tap starts the download that fires the callback above.
            var screen = app.Tap("下载");

            // Its progress bar shows the download; no spinner stays over it.
            Assert.False(loading);
            Assert.Contains("nav: SuperMainPage > SuperCheckHomeworkStatusPage > SuperPreviewListPage", screen);
            Assert.Contains("任务1 | Say hello", screen);
            Assert.DoesNotContain("busy: (loading)", screen);
        }

        [Fact]
        public void AWordTestOfTwoWordsOpensItsQuestions()
        {
            using var app = new AppSession();
            var s = Arrange(app);
            BookOnDevice(s);
            // A word test (PW3) of two words: two choice questions and a spelling question for each word.
            ResourceTests.Zip(Path.Combine(app.State.FilesDir, "preview_231.zip"), new[] { 1202 }, u => new[]
            {
                ("data.json", ResourceTests.Text("{\"mission\":[{\"Id\":902,\"Name\":\"任务2\",\"Title\":\"Words\",\"course_id\":231,\"unit_id\":1202,\"order_num\":1,\"Template\":\"PW3\"}]," +
                    "\"resource\":[{\"Id\":961,\"course_id\":231,\"unit_id\":1202,\"mission_id\":902,\"Content\":\"apple\",\"Translation\":\"苹果\",\"order_num\":1}," +
                    "{\"Id\":962,\"course_id\":231,\"unit_id\":1202,\"mission_id\":902,\"Content\":\"pear\",\"Translation\":\"梨\",\"order_num\":2}]}")),
            });
            OpenClass(s);
            app.Tap("u1");
            app.Tap("预习");
            app.Tap("下载");

            // Opens the PW3 word test of two words.
            var screen = TapInItem(app, "任务2");

            Assert.Contains("> SuperPreviewTaskPage", screen);
            // Two choice questions plus one spelling question for each of the two words make 2 + 2
            // = 4. A fifth question would show as tap: 5.
            Assert.Contains("tap: 4", screen);
            Assert.DoesNotContain("tap: 5", screen);
        }
    }
}
