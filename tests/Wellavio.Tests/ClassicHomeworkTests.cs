/*
 * Drives the classic-mode homework screens end to end: each test makes its own AppSession, seeds
 * the in-process server state (and, through Arrange, the device database) before the first launch,
 * then logs in and taps through the app by screen text. Results are checked in two places: in the
 * screen text each device call returns, and in the server's collections after the app has sent
 * something. Changes to and reads of those collections mostly happen under a lock on app.State.
 * The server answers the app from its own threads while the test thread runs.
 */
using System.Linq;
using Wellavio.Server;
using Wellavio.Shared.Model.DB;
using Xunit;

namespace Wellavio.Tests
{
    // Homework in the classic mode (course tab 体验课和老进阶): the 练习 tab, previews, the teacher's own run through a unit,
    // sending, history, completion and mistakes. The class learns the trial course 45 (units 670 and 671 in the catalogue).
    public class ClassicHomeworkTests
    {
        /// <summary>
        /// The teacher's phone; OpenHomework and OpenClassMenu log in with it and the password
        /// Arrange gives the teacher.
        /// </summary>
        const string Phone = "13700000001";

        /// <summary>
        /// A teacher (granted course 45) with a class of one student, and unit 670's workbook on the device as the library
        /// download leaves it: the unit's resource row, its title and two sub-titles in the app's database (written through
        /// the test's own copy of DbHelper into the device folder). The templates only name the unit's pictures
        /// (resources/workbook/670/cat.png) as image sources, so no files are needed.
        /// </summary>
        static (Account teacher, ClassRoom cls, Student student) Arrange(AppSession app, bool workbook = true)
        {
            var teacher = app.State.AddTeacher(Phone, "abc123", "李老师");
            var student = app.State.AddStudent("13911110001", "小刚", 45);
            var cls = app.State.AddClass(teacher, "一班", 45, student);
            // The server thread may be reading the state at any time, so the grant and catalogue
            // row are added under its lock.
            lock (app.State)
            {
                // The catalogue's workbook for unit 670 has FileVer 1 and TitleVer 1, matching the
                // device row below, so the app treats the device copy as current; raising TitleVer
                // on the server makes them differ.
                teacher.Grants[45] = 1;
                app.State.Catalog.Workbooks.Add(new WorkbookRes { UnitId = 670, CourseId = 45, FileVer = 1, TitleVer = 1, ResFile = "workbook/670.zip" });
            }
            // With workbook false none of these rows exist on the device, so the app has no
            // download for course 45.
            if (workbook)
                DbHelper.DB.InsertAllData(new object[]
                {
                    new HomeworkWorkbookResource { UnitId = 670, CourseId = 45, FileVersion = 1, TitleVersion = 1, ResFile = "workbook/670.zip" },
                    new HomeworkWorkbookTitle { Id = 67001, CourseId = 45, UnitId = 670, Template = "L1-1-1", Description = "看图选择", Order = 1 },
                    new HomeworkWorkbookSubTitle { Id = 6700101, CourseId = 45, TitleId = 67001, Title = "Which is the cat?", Image = "cat||dog", Answer = "1", Value = 2, Order = 1 },
                    new HomeworkWorkbookSubTitle { Id = 6700102, CourseId = 45, TitleId = 67001, Title = "Which is the dog?", Image = "cat||dog", Answer = "2", Value = 3, Order = 2 },
                });
            // The two sub-titles are worth 2 and 3 points, so the whole unit totals 5 and one
            // picked sub-title totals 2, as the send tests expect.
            return (teacher, cls, student);
        }

        static void AddMistake(AppSession app, ClassRoom cls, Student student, int subtitleId)
        {
            // Id is the sub-title id, so adding the same sub-title twice for a class would give
            // two rows with one Id; ErrorRate 1 marks the student as always wrong on it.
            lock (app.State)
                app.State.Mistakes.Add(new Mistake { Id = subtitleId, CourseId = 45, UnitId = 670, ClassId = cls.Id, StudentId = student.Id, TitleId = 67001, SubtitleId = subtitleId, ErrorRate = 1 });
        }

        /// <summary>Logs in to the classic main screen and opens its first tab, 练习 (HomeworkPage).</summary>
        static string OpenHomework(AppSession app)
        {
            app.LogIn(Phone, "abc123", "体验课和老进阶");
            // Find returns the number of the first line containing the text; the first "tab: "
            // line is the 练习 tab, and the next line is the 班级 tab.
            return app.Device.Tap(app.Device.Find("tab: "));
        }

        [Fact]
        public void ChoosingHomeworkOffersTheUnitsAndClassMistakesOnlyWhenThereAreSome()
        {
            using var app = new AppSession();
            var (_, cls, student) = Arrange(app);

            var screen = OpenHomework(app);
            Assert.Contains("Unit 1", screen);
            Assert.Contains("单词习题", screen);
            // No mistakes yet, so the mistakes entry only shows its notice.
            Assert.Contains("当前班级暂时没有错题可供发送", app.Tap("hw_mis.png"));

            AddMistake(app, cls, student, 6700101);
            app.Device.Tap(app.Device.Find("tab: ") + 1); // 班级, then back to 练习: the tab loads again
            // The mistake added after the first load only shows once the tab loads again.
            app.Device.Tap(app.Device.Find("tab: "));
            screen = app.Tap("hw_mis.png");
            Assert.Contains("班级错题自选", screen);
            Assert.DoesNotContain("当前班级暂时没有错题可供发送", screen);
        }

        [Fact]
        public void WithoutTheWorkbookOnTheDeviceEveryTypeAsksForTheDownload()
        {
            using var app = new AppSession();
            Arrange(app, workbook: false);

            var screen = OpenHomework(app);

            // The notice names the class's course by its display name from the catalogue.
            Assert.Contains("该班级所学课程【体验课低段】资源还未下载", screen);
            Assert.DoesNotContain("Unit 1", screen);
        }

        [Fact]
        public void TheTrialCourseCatalogueComesFromTheServer()
        {
            using var app = new AppSession();
            Arrange(app);
            lock (app.State)
            {
                // The new unit and the raised TrialCourseVer are both on the server only, so
                // seeing Unit 3 shows the list was fetched rather than read from a device copy.
                app.State.Catalog.TrialCourseVer = 2;
                app.State.Catalog.Units.Add(new Unit { Id = 672, CourseId = 45, UnitName = "Unit 3 Animals", OrderNum = 3 });
            }

            var screen = OpenHomework(app);

            Assert.Contains("Unit 3 Animals", screen);
            Assert.DoesNotContain("Unit 4", screen);
        }

        [Fact]
        public void AWholeUnitIsSentToTheClass()
        {
            using var app = new AppSession();
            var (_, cls, _) = Arrange(app);
            OpenHomework(app);

            app.Tap("全部");
            app.Type("给练习起个名字", "第一课练习");
            app.Tap("check:");
            app.Tap("发送给班级");
            // The send is confirmed on the last line that shows "| 发送".
            var screen = app.Tap("| 发送");

            Assert.Contains("练习发送成功", screen);
            lock (app.State)
            {
                var part = Assert.Single(app.State.Homework);
                // Type 0 is the whole-unit kind here; TitleCount 1 is unit 670's single title and
                // TotalScore 5.0 is 2 + 3 from its two sub-titles.
                Assert.Equal((cls.Id, 0, 670, -1, 0, 1, 5.0, "第一课练习"),
                    (part.ClassId, part.Type, part.UnitId, part.ClassHour, part.IsCustom, part.TitleCount, part.TotalScore, part.Name));
            }
        }

        [Fact]
        public void TheTeacherDoesTheUnitBeforeAssigningItsExercises()
        {
            using var app = new AppSession();
            var (teacher, _, _) = Arrange(app);
            OpenHomework(app);
            // The teacher's DoneUnits is empty after Arrange, so the preview asks for the unit to
            // be done first.
            app.Tap("自定义");

            Assert.Contains("做完本单元习题才能布置练习", app.Tap("习题预览"));
            var screen = app.Tap("做题");
            Assert.Contains("ExercisePage", screen);
            Assert.Contains("Which is the cat?", screen);
            // Picks cat for the first sub-title, then moves to the second and picks dog, so both
            // sub-titles are answered before the submit.
            app.Tap("cat.png");
            Assert.Contains("Which is the dog?", app.Tap("blueRight.png"));
            app.Tap("dog.png");
            Assert.Contains("所有题目都已完成，确定提交吗？", app.Tap("提交并选为习题"));
            screen = app.Tap("[提交]");

            // The first screen line ends with the name of the page now shown, here the preview
            // reached after submitting.
            Assert.EndsWith("ExercisePreviewPage", screen.Split('\n')[0]);
            lock (app.State)
                Assert.Contains(670, teacher.DoneUnits);
        }

        [Fact]
        public void AUnitUpdatedOnTheServerIsNotPreviewedFromTheOldCopy()
        {
            using var app = new AppSession();
            Arrange(app);
            // The server copy is now newer than the device's TitleVer 1, so the preview refuses
            // the old copy.
            lock (app.State)
                app.State.Catalog.Workbooks.Single(x => x.UnitId == 670).TitleVer = 2;
            OpenHomework(app);
            app.Tap("自定义");

            var screen = app.Tap("习题预览");

            Assert.Contains("本单元内容有更新，请至【书库】更新后再预览题目。", screen);
            Assert.DoesNotContain("ExercisePreviewPage", screen);
        }

        [Fact]
        public void PreviewingADoneUnitPicksExercisesToSend()
        {
            using var app = new AppSession();
            var (teacher, cls, _) = Arrange(app);
            // Marking the unit done beforehand lets the preview open at once.
            lock (app.State)
                teacher.DoneUnits.Add(670);
            OpenHomework(app);
            app.Tap("自定义");

            var screen = app.Tap("习题预览");
            Assert.Contains("ExercisePreviewPage", screen);
            // Splitting on a text and subtracting one counts its occurrences: two sub-titles, each
            // offered as 可布置.
            Assert.Equal(2, screen.Split("可布置").Length - 1);
            Assert.Contains("Which is the cat?", app.Tap("查看"));
            app.Tap("选为今日习题");
            Assert.Contains("已布置", app.Tap("whiteLeft.png"));
            app.Tap("| 发送");
            // The success text shows only after a second tap on a "| 发送" line.
            Assert.Contains("练习发送成功", app.Tap("| 发送"));

            lock (app.State)
            {
                var part = Assert.Single(app.State.Homework);
                // IsCustom 1 with one sub-title picked: TotalScore 2.0 is sub-title 6700101's
                // value alone.
                Assert.Equal((cls.Id, 1, 1, 2.0, "体验课低段 Unit 1 自选1题"), (part.ClassId, part.IsCustom, part.TitleCount, part.TotalScore, part.Name));
                Assert.Equal(6700101, (int)Assert.Single(part.Data)["subtitle_id"]);
            }
        }

        [Fact]
        public void ClassMistakesArePickedAndSentToTheClass()
        {
            using var app = new AppSession();
            var (_, cls, student) = Arrange(app);
            AddMistake(app, cls, student, 6700101);
            AddMistake(app, cls, student, 6700102);
            OpenHomework(app);
            app.Tap("hw_mis.png");

            var screen = app.Tap("错题预览");
            Assert.Contains("MistakePreviewPage", screen);
            Assert.Equal(2, screen.Split("看图选择").Length - 1);
            app.Tap("选题");
            // Tapping the first line that shows this text picks one mistake, so the count reads 1
            // 选中.
            Assert.Contains("1 选中", app.Tap("Android/data"));
            app.Device.Tap(app.Device.Find("布置错题") + 1); // the list header's arrow leaves the picking
            app.Tap("| 发送");
            Assert.Contains("练习发送成功", app.Tap("| 发送"));

            lock (app.State)
            {
                var part = Assert.Single(app.State.Homework);
                // Type 2 marks a mistake send; only the picked sub-title 6700101 is in its data.
                Assert.Equal((cls.Id, 2, 1, 1), (part.ClassId, part.Type, part.IsCustom, part.TitleCount));
                Assert.Equal(6700101, (int)Assert.Single(part.Data)["subtitle_id"]);
            }
        }

        [Fact]
        public void ClosingTheMistakePreviewWhileItsListLoadsKeepsThePickedMistakes()
        {
            using var app = new AppSession();
            var (_, cls, student) = Arrange(app);
            AddMistake(app, cls, student, 6700101);
            AddMistake(app, cls, student, 6700102);
            OpenHomework(app);
            app.Tap("hw_mis.png");
            app.Tap("错题预览");
            app.Tap("选题");
            app.Tap("Android/data");
            app.Device.Tap(app.Device.Find("布置错题") + 1); // the list header's arrow leaves the picking
            app.Tap("blueLeft.png"); // closing keeps the pick

            // A slow server: while the state is held it answers nothing, so the screen shows with its list still loading.
            var limit = app.Device.BusyLimit;
            // While the lock is held the server cannot answer, so each tap waits up to this limit
            // for the app to go idle; the old limit is restored once the lock is released.
            app.Device.BusyLimit = System.TimeSpan.FromSeconds(5);
            string screen;
            lock (app.State)
            {
                app.Tap("错题预览");
                Assert.Contains("MistakePreviewPage", app.WaitFor("MistakePreviewPage"));
                // Closing the page while its list is still loading must not end in a crash line.
                screen = app.Tap("blueLeft.png");
            }
            app.Device.BusyLimit = limit;

            Assert.DoesNotContain("!! crash", screen);
            screen = app.Tap("错题预览");
            // After the reopen exactly one mistake still shows as assigned, the one picked before
            // closing.
            Assert.Equal(1, screen.Split("已布置").Length - 1);
        }

        /// <summary>Unit 670 sent to the class as it stands in the server; the student has done it (the student app reports that).</summary>
        static HomeworkPart AddSentUnit(AppSession app, Account teacher, ClassRoom cls, Student doneBy)
        {
            // SendTime is the current Unix time in seconds; the student's CompleteTime is the same
            // value, so the completion shows today's date.
            var part = new HomeworkPart
            {
                Id = 5001, SendId = 5002, PartsId = 5003, ClassId = cls.Id, TeacherId = teacher.Id, CourseId = 45, UnitId = 670,
                ClassHour = -1, TitleCount = 1, TotalScore = 5, Name = "第一课练习", SendTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            };
            // One of two questions right in 90 seconds for the student who did it; no other
            // student has a result.
            part.Results.Add(new HomeworkResult { StudentId = doneBy.Id, CompleteTime = part.SendTime, CorrectNum = 1, TitleNum = 2, UsedTime = 90 });
            lock (app.State)
                app.State.Homework.Add(part);
            return part;
        }

        /// <summary>Logs in (the main screen opens on 班级), opens the class and its menu entry.</summary>
        static string OpenClassMenu(AppSession app, string entry)
        {
            app.LogIn(Phone, "abc123", "体验课和老进阶");
            app.Tap("一班");
            // The first "button: " line opens the class menu that lists the entry.
            app.Tap("button: ");
            return app.Tap(entry);
        }

        [Fact]
        public void TheHistoryShowsASentUnitAndWhoHasDoneIt()
        {
            using var app = new AppSession();
            var (teacher, cls, student) = Arrange(app);
            // The second student is in the class but has no result, so the completion list shows
            // them unfinished.
            var other = app.State.AddStudent("13911110002", "小丽", 45);
            lock (app.State)
                cls.StudentIds.Add(other.Id);
            AddSentUnit(app, teacher, cls, student);

            var screen = OpenClassMenu(app, "历史");
            Assert.Contains("HistoryRecordPage", screen);
            screen = app.Tap("第一课练习");
            Assert.Equal(2, screen.Split("看图选择").Length - 1);
            screen = app.Tap("学生完成情况");

            Assert.Contains("popup HomeworkCompleteDetailsPage", screen);
            Assert.Contains("[grxx_tx.png] | 小刚 | 完成时间：", screen);
            Assert.Contains("[grxx_tx.png] | 小丽 | 未完成", screen);
        }

        /// <summary>Taps the row (the nearest tappable line above) that holds the label.</summary>
        static string TapRow(AppSession app, string label)
        {
            // Finds the first line with the label, then walks up to the nearest tappable line and
            // taps by the number at its start; a label not on screen gives an index of -1 and the
            // array access throws.
            var lines = app.Device.Screen().Split('\n');
            var n = System.Array.FindIndex(lines, l => l.Contains("label: " + label));
            while (!lines[n].Contains("tap: "))
                n--;
            return app.Device.Tap(int.Parse(lines[n].Trim().Split(' ')[0]));
        }

        [Fact]
        public void AQuestionIsExplainedToTheClassGroup()
        {
            using var app = new AppSession();
            var (teacher, cls, student) = Arrange(app);
            // The other account is not created here, so it must already be in the server state the
            // session starts with.
            app.State.JoinTeam(teacher, app.State.FindAccount("13800000001"));
            AddSentUnit(app, teacher, cls, student);
            OpenClassMenu(app, "历史");
            app.Tap("第一课练习");

            var screen = TapRow(app, "看图选择");
            Assert.Contains("Which is the cat?", screen);
            app.Tap("群解答");

            lock (app.State)
            {
                var answer = Assert.Single(app.State.Answers);
                // The answer records the class and the sub-title id as a string.
                Assert.Equal((cls.Id, "6700101"), (answer.ClassId, answer.SubtitleId));
            }
            // The IM library is loaded in the launch's own context, so its static API is reached
            // by reflection on the type found there.
            var nim = app.Device.LaunchAssembly("Netease.Nim").GetType("Com.Aimnext.Nim.Api.NimApi");
            Assert.Equal(cls.ImId, nim.GetProperty("OpenSessionId").GetValue(null));
            var message = Assert.Single((System.Collections.IEnumerable)nim.GetMethod("GetSessionMessages").Invoke(null, new object[] { cls.ImId }));
            var picture = (string)message.GetType().GetProperty("Content").GetValue(message);
            // The message content is the path of the question's screenshot, which must exist on
            // disk.
            Assert.Contains("screenshot/6700101_", picture);
            Assert.True(System.IO.File.Exists(picture));
            app.Back();
            // Three backs lead to the main screen, whose message tab then lists the picture
            // message.
            app.Back();
            app.Back();
            Assert.Contains("| [图片] |", app.Tap("tab: 信息"));
        }

        [Fact]
        public void AStudentsCompletionListsEachHomeworkAndRemindsOfAnUnfinishedOne()
        {
            using var app = new AppSession();
            var (teacher, cls, student) = Arrange(app);
            AddSentUnit(app, teacher, cls, student);
            lock (app.State)
                app.State.Homework.Add(new HomeworkPart { Id = 5011, SendId = 5012, PartsId = 5013, ClassId = cls.Id, TeacherId = teacher.Id, CourseId = 45, UnitId = 670, Name = "第二课练习", SendTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
            app.LogIn(Phone, "abc123", "体验课和老进阶");
            app.Tap("一班");
            app.Tap("studentBack.png");

            var screen = app.Tap("练习完成详情");
            Assert.Contains("popup StudentHomeworkCompletePage", screen);
            // The date uses local month and day, formatted with DateTime.Now.
            Assert.Contains("| 第一课练习 | " + System.DateTime.Now.ToString("MM-dd") + "完成", screen);
            Assert.Contains("| 第二课练习 | 未完成", screen);
            Assert.Contains("提醒成功", app.Tap("提醒TA"));

            // Reminding records a hint keyed by the student's id in the class.
            lock (app.State)
                Assert.True(cls.Hints.ContainsKey(student.Id));
        }

        [Fact]
        public void MistakesOfTheClassAndOfOneStudentOpenTheirQuestion()
        {
            using var app = new AppSession();
            var (_, cls, student) = Arrange(app);
            var other = app.State.AddStudent("13911110002", "小丽", 45);
            lock (app.State)
                cls.StudentIds.Add(other.Id);
            AddMistake(app, cls, student, 6700101);

            var screen = OpenClassMenu(app, "错题");
            Assert.Contains("班级错题", screen);
            Assert.Contains("Unit 1", screen);
            // With one of the class's two students wrong on the sub-title, the class view shows
            // 50%; the one student's own view below shows 100%.
            Assert.Contains("50%", screen);
            lock (app.State)
                Assert.True(Assert.Single(app.State.Mistakes).Marked);
            Assert.Contains("Which is the cat?", TapRow(app, "看图选择"));

            app.Back();
            app.Back();
            // Opens the student from the class screen, where their own mistakes are listed.
            app.Tap("studentBack.png");
            screen = app.Tap("查看错题");
            Assert.Contains("个人错题集", screen);
            Assert.Contains("100%", screen);
        }
    }
}
