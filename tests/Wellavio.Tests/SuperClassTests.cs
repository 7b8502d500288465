/*
 * Drives the app through a class's life in super mode, each test on its own AppSession: it seeds
 * server state through app.State, logs in, taps and types by shown text, then checks both the
 * returned screen text and the state objects. A screen is text with a number at the start of each
 * line, and the helpers find a line by its text and tap it by that number, or tap the line after
 * it for a check box. The ClassRoom, Student, Account and order objects are read after the app
 * acts, so they reflect what the app did. Course 11 shows as 新进阶1 and course 12 as 新进阶2.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Wellavio.Server;
using Xunit;

namespace Wellavio.Tests
{
    // Classes in super mode (the 新进阶 course, SuperMainPage): the class list, the class management entries and the
    // class screen with its students, cards, reports and subscriptions.
    public class SuperClassTests
    {
        /// <summary>
        /// The seeded dean's phone is used both to log in and to look up the dean's Account, and
        /// the password used with it throughout is abc123.
        /// </summary>
        const string Dean = "13800000001";

        static Account DeanAccount(AppSession app) => app.State.FindAccount(Dean);

        /// <summary>
        /// Xiaoming and Xiaohong are looked up by phone in the seeded state on every call, so each
        /// call returns the current state object.
        /// </summary>
        static Student Xiaoming(AppSession app) => app.State.FindStudent("13900000001");

        static Student Xiaohong(AppSession app) => app.State.FindStudent("13900000002");

        /// <summary>Taps the line that shows exactly this (a popup's summary line also holds the texts of its buttons).</summary>
        static string TapExact(AppSession app, string shown)
        {
            // The pattern must match a whole line: optional spaces, the line number, spaces, the
            // exact text and trailing spaces. Multiline makes ^ and $ match at each line, so a
            // popup summary line that also holds its buttons' texts does not match.
            var m = Regex.Match(app.Device.Screen(), @"^\s*(\d+)\s+" + Regex.Escape(shown) + @"\s*$", RegexOptions.Multiline);
            Assert.True(m.Success, $"no line is \"{shown}\":\n{app.Device.Screen()}");
            // The captured number is the line the device taps, and the tap returns the new screen
            // text.
            return app.Device.Tap(int.Parse(m.Groups[1].Value));
        }

        /// <summary>The number of the last line showing the text.</summary>
        static int LastLine(AppSession app, string text) =>
            int.Parse(Regex.Match(app.Device.Screen().Split('\n').Last(l => l.Contains(text)), @"^\s*(\d+)").Groups[1].Value);

        /// <summary>Taps the line after the first one showing the text (e.g. the check box of a student's row).</summary>
        static string TapBelow(AppSession app, string text)
        {
            var line = app.Device.Find(text);
            // Find gives a positive number only when the text is shown, so a missing row fails
            // here with the whole screen in the message instead of tapping an unrelated line.
            Assert.True(line > 0, $"no line shows \"{text}\":\n{app.Device.Screen()}");
            return app.Device.Tap(line + 1);
        }

        /// <summary>Opens 班级管理 from the class screen's menu.</summary>
        static string OpenOperations(AppSession app)
        {
            // whiteAdd opens the class screen's menu, and the 班级管理 entry is tapped through
            // TapExact because the menu's summary line holds that text too.
            app.Tap("whiteAdd");
            return TapExact(app, "tap: 班级管理");
        }

        /// <summary>The shown page, for what a user does by a gesture the device has no command for (call it in Command).</summary>
        static dynamic CurrentPage(AppSession app)
        {
            // The app runs from an assembly the device loads, so Xamarin.Forms types are fetched
            // from it by reflection and used through dynamic instead of being compiled against.
            var application = app.Device.LaunchAssembly("Xamarin.Forms.Core").GetType("Xamarin.Forms.Application");
            // Application.Current is static, hence GetValue(null); the dynamic chain takes
            // MainPage's CurrentPage, the page on top.
            return ((dynamic)application.GetProperty("Current").GetValue(null)).MainPage.CurrentPage;
        }

        /// <summary>The teacher (the dean unless given) logs in with a class 一班 of 新进阶1 and opens it from 行政管理 → 班级情况.</summary>
        static ClassRoom OpenClass(AppSession app, Account teacher, params Student[] students)
        {
            // The class is created in the state before login, so the class list the app loads
            // already holds it.
            var cls = app.State.AddClass(teacher, "一班", 11, students);
            app.LogIn(teacher.Phone, teacher.Password);
            app.Tap("行政管理");
            app.Tap("班级情况");
            Assert.Contains("nav: SuperMainPage > SuperClassInfoPage", app.Tap("一班"));
            // Returning the state's ClassRoom lets a test assert on its students, name and course
            // after the app changes them.
            return cls;
        }

        /// <summary>
        /// Without a teacher given, the dean owns the class.
        /// </summary>
        static ClassRoom OpenClass(AppSession app, params Student[] students) => OpenClass(app, DeanAccount(app), students);

        /// <summary>李老师, a teacher of the dean's school.</summary>
        static Account Li(AppSession app)
        {
            var li = app.State.AddTeacher("13700000001", "abc123", "李老师");
            // Li joins the dean's team, and the hand-over test relies on this to list 李老师 as a
            // target.
            app.State.JoinTeam(li, DeanAccount(app));
            return li;
        }

        [Fact]
        public void MainScreenListsSearchesAndRefreshesTheClasses()
        {
            using var app = new AppSession();
            app.State.AddClass(DeanAccount(app), "一班", 11);
            app.State.AddClass(DeanAccount(app), "二班", 11);
            var screen = app.LogIn(Dean, "abc123");
            Assert.Contains("item: 一班", screen);
            Assert.Contains("item: 二班", screen);

            // Typing 二 in the class search changes the entry's shown text, so Enter goes to the
            // line that now reads entry: 二, and the filter then hides 一班.
            app.Type("(class)", "二");
            screen = app.Device.Enter(app.Device.Find("entry: 二"));
            Assert.DoesNotContain("一班", screen);
            Assert.Contains("item: 二班", screen);
            // Clearing the search text brings the full list back.
            Assert.Contains("item: 一班", app.Type("entry: 二", ""));

            // 三班 is added only in the state, so it can appear only after the refresh below.
            app.State.AddClass(DeanAccount(app), "三班", 11);
            // A pull on the list.
            screen = app.Device.Command(() => CurrentPage(app).FindByName("_listview").BeginRefresh());
            Assert.Contains("item: 三班", screen);

            // The 行政管理 tab replaces the list with management entries, and 发收练习 switches back to
            // the class list.
            screen = app.Tap("行政管理");
            Assert.Contains("创建班级", screen);
            Assert.DoesNotContain("item: 一班", screen);
            Assert.Contains("item: 一班", app.Tap("发收练习"));
        }

        [Fact]
        public void ClassScreenShowsTheClassAndItsStudents()
        {
            using var app = new AppSession();
            OpenClass(app, Xiaoming(app), Xiaohong(app));

            // The header joins the course name and the class name.
            Assert.Contains("新进阶1 一班", app.Screen);
            Assert.Contains("小明", app.Screen);
            Assert.Contains("小红", app.Screen);
            var menu = app.Tap("whiteAdd");
            Assert.Contains("班级管理", menu);
            Assert.Contains("一键订阅", menu);
            Assert.Contains("发送报告", menu);
        }

        [Fact]
        public void AddingAStudentWhoHasTheCourseJoinsThemAtOnce()
        {
            using var app = new AppSession();
            var cls = OpenClass(app);
            OpenOperations(app);

            // Xiaoming already has course 11, so confirming the lookup adds him to the class at
            // once, and the card form still shows afterwards.
            app.Type("请输入学生手机号", "13900000001");
            Assert.Contains("确认添加学生", app.Tap("查找"));
            Assert.Contains("小明", app.Screen);
            var screen = app.Tap("button: 确认");

            Assert.Contains(Xiaoming(app).Id, cls.StudentIds);
            Assert.Contains("输入卡号和密码", screen);
        }

        [Fact]
        public void ACourseCardOpensTheCourseAndTheStudentJoins()
        {
            using var app = new AppSession();
            var cls = OpenClass(app);
            OpenOperations(app);
            app.Type("请输入学生手机号", "13900000002");
            app.Tap("查找");
            app.Tap("button: 确认");
            // Xiaohong lacks the course, so confirming her leaves the class empty until a card is
            // entered.
            Assert.Empty(cls.StudentIds);

            // A card number and password that the seeded state accepts grant her course 11 and
            // join her to the class, and both results are checked below.
            app.Type("(卡号)", "C0001");
            app.Type("(卡密)", "111111");
            var screen = app.Tap("button: 确认");

            Assert.True(Xiaohong(app).HasCourse(11));
            Assert.Contains(Xiaohong(app).Id, cls.StudentIds);
            Assert.Contains("学生添加成功", screen);
            Assert.Contains("小红", screen);
        }

        [Fact]
        public void CheckedStudentsAreRemovedFromTheClass()
        {
            using var app = new AppSession();
            var cls = OpenClass(app, Xiaoming(app), Xiaohong(app));
            OpenOperations(app);

            // TapBelow ticks the check box on the line after 小明's row.
            TapBelow(app, "小明");
            Assert.Contains("删除后再次加入班级需要重新开卡", app.Tap("删除"));
            var screen = app.Tap("确定");

            // Only the checked student leaves, so StudentIds keeps 小红 alone.
            Assert.Equal(new[] { Xiaohong(app).Id }, cls.StudentIds);
            Assert.DoesNotContain("小明", screen);
            // Back returns to the class screen, which has also dropped 小明.
            Assert.DoesNotContain("小明", app.Back());
        }

        [Fact]
        public void RenamingTheClassSavesTheNewName()
        {
            using var app = new AppSession();
            var cls = OpenClass(app);
            OpenOperations(app);

            // The class is renamed in the entry that shows its current name.
            app.Type("entry: 一班", "火箭班");
            var screen = app.Tap("保存");

            Assert.Equal("火箭班", cls.Name);
            Assert.Contains("修改班级名成功", screen);
        }

        [Fact]
        public void CreatingAClassAddsItToTheList()
        {
            using var app = new AppSession();
            app.LogIn(Dean, "abc123");
            app.Tap("行政管理");
            app.Tap("创建班级");

            app.Type("班级名称", "三班");
            // Tapping course option 2 selects 新进阶2, which is saved as course id 12.
            Assert.Contains("新进阶2", TapExact(app, "tap: 2"));
            TapBelow(app, "下载书籍");
            Assert.Contains("确定创建班级吗？", app.Tap("保存"));
            var screen = app.Tap("button: 确认");

            var cls = Assert.Single(app.State.Classes);
            Assert.Equal(("三班", 12, DeanAccount(app).Id), (cls.Name, cls.CourseId, cls.TeacherId));
            // The trailing newline asserts that SuperMainPage is the last page on the stack, so
            // the create page was popped.
            Assert.Contains("nav: SuperMainPage\n", screen);
            Assert.Contains("三班", app.Tap("班级情况"));
        }

        [Fact]
        public void UpgradingAClassMovesItToTheNextBook()
        {
            using var app = new AppSession();
            var cls = app.State.AddClass(DeanAccount(app), "一班", 11);
            app.LogIn(Dean, "abc123");
            app.Tap("行政管理");
            app.Tap("升班");

            TapBelow(app, "一班");
            Assert.Contains("老师真的确认升班吗", app.Tap("确认升班"));
            var screen = app.Tap("button: 确认");

            // Upgrading moves the class from course 11 to course 12, the next book.
            Assert.Equal(12, cls.CourseId);
            Assert.Contains("操作成功", screen);
        }

        [Fact]
        public void HandingAClassOverGivesItToTheOtherTeacher()
        {
            using var app = new AppSession();
            var cls = app.State.AddClass(DeanAccount(app), "一班", 11);
            var li = Li(app);
            app.LogIn(Dean, "abc123");
            app.Tap("行政管理");
            app.Tap("转让班级");

            TapBelow(app, "一班");
            // Once the class is ticked, 确认转让至 opens the teacher list, where 李老师 appears because of
            // the team join in Li.
            var screen = app.Tap("确认转让至");
            Assert.Contains("nav: SuperMainPage > SuperTransferClassPage > SuperTransferClassToTeacherPage", screen);
            TapBelow(app, "李老师");
            // The confirmation adds 老师 after the teacher's name, so the name 李老师 reads 李老师老师.
            Assert.Contains("确认要将本班级转让给李老师老师吗？", app.Tap("确认转让"));
            screen = app.Tap("button: 确认");

            Assert.Equal(li.Id, cls.TeacherId);
            Assert.Contains("操作成功", screen);
        }

        [Fact]
        public void DeletingAClassRemovesIt()
        {
            using var app = new AppSession();
            var cls = app.State.AddClass(DeanAccount(app), "一班", 11);
            app.LogIn(Dean, "abc123");
            app.Tap("行政管理");
            app.Tap("删除班级");

            TapBelow(app, "一班");
            // The tap: prefix picks the tappable 删除 line over any other line that holds the same
            // text.
            Assert.Contains("老师真的确认删除班级吗", app.Tap("tap: 删除"));
            var screen = app.Tap("button: 确认");

            Assert.Empty(app.State.Classes);
            Assert.Contains("操作成功", screen);
        }

        [Fact]
        public void StudentReportAndRenamingTheStudent()
        {
            using var app = new AppSession();
            var cls = OpenClass(app, Xiaoming(app));
            // The homework and the mistake are added straight to State under a lock on it, and the
            // app reads that same object.
            lock (app.State)
            {
                // One homework part for the class is sent now, in Unix seconds, and its single
                // result of 7 correct out of 10 titles is expected to show on the report page as
                // 70.
                var part = new HomeworkPart { Id = 1, ClassId = cls.Id, CourseId = 11, UnitId = 300, SendTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                part.Results.Add(new HomeworkResult { StudentId = Xiaoming(app).Id, CorrectNum = 7, TitleNum = 10 });
                app.State.Homework.Add(part);
                // A mistake for the same student and class, on title 5.
                app.State.Mistakes.Add(new Mistake { Id = 1, StudentId = Xiaoming(app).Id, ClassId = cls.Id, TitleId = 5 });
            }

            var screen = app.Tap("小明");
            Assert.Contains("nav: SuperMainPage > SuperClassInfoPage > SuperStudentInformationPage", screen);
            Assert.Contains("label: 70", screen);
            Assert.Contains("label: 100", screen);

            // 备注 opens a rename popup whose entry shows the current name 小明.
            app.Tap("备注");
            app.Type("entry: 小明", "明明");
            screen = app.Tap("button: 确认");

            // The new name is stored as the dean's remark for that student, not on the student,
            // and it replaces 小明 on the page.
            Assert.Equal("明明", DeanAccount(app).Remarks[Xiaoming(app).Id]);
            Assert.Contains("修改学生名成功", screen);
            Assert.Contains("明明", screen);
        }

        [Fact]
        public void ReportsAreSentToTheChosenStudents()
        {
            using var app = new AppSession();
            OpenClass(app, Xiaoming(app), Xiaohong(app));
            app.Tap("whiteAdd");

            // 发送报告 in the whiteAdd menu opens a student picker, and only 小明 is ticked before 确 定.
            Assert.Contains("选择学生", TapExact(app, "tap: 发送报告"));
            TapBelow(app, "小明");
            var screen = app.Tap("确 定");

            // Reports go only to the ticked students: 小明 gets one and 小红 none.
            Assert.Single(Xiaoming(app).Reports);
            Assert.Empty(Xiaohong(app).Reports);
            Assert.Contains("报告发送成功", screen);
        }

        [Fact]
        public void SubscribingShowsTheGoodsAndTheirPrice()
        {
            using var app = new AppSession();
            OpenClass(app, Xiaoming(app), Xiaohong(app));
            app.Tap("whiteAdd");

            var screen = TapExact(app, "tap: 一键订阅");
            Assert.Contains("nav: SuperMainPage > SuperClassInfoPage > SuperBatchSubscribePage", screen);
            // Each student's row lists the two goods offered, 新进阶1 全年 and SUPER 1 一个月.
            Assert.Contains("tap: [grxx_tx.png] | 小明 | 新进阶1 全年 | SUPER 1 一个月", screen);

            // 全选 SUPER 1 (the box under the last SUPER 1 label) turns it off for every student.
            app.Device.Tap(LastLine(app, "label: SUPER 1 一个月") + 1);
            screen = app.Tap("教师订阅");

            // With SUPER 1 off, the order lists only the year course: 2 students at 199元 make
            // 398.00元.
            Assert.Contains("【新进阶1 全年】 | 199元/年 | 2 人 | 398.00元", screen);
            Assert.DoesNotContain("SUPER 1", screen);
            Assert.Contains("合计：", screen);
        }

        [Fact]
        public void PayingLeavesTheOrderUnpaid()
        {
            using var app = new AppSession();
            OpenClass(app, Xiaohong(app));
            app.Tap("whiteAdd");
            TapExact(app, "tap: 一键订阅");
            app.Tap("教师订阅");

            // 小红 is the only student and both goods stay selected, so she pays for two items.
            app.Tap("支付宝");
            Assert.Contains("是否继续支付", app.Tap("支 付"));
            var screen = app.Tap("继续支付");

            var order = Assert.Single(app.State.Orders);
            // The expected amount adds her two goods, 19900 for the 199元 year course and 1990 for
            // the other, in the units the state stores. The order stays failed.
            Assert.Equal(("A", 19900 + 1990, "failed"), (order.Platform, order.Amount, order.State));
            // A failed payment must not grant the course.
            Assert.False(Xiaohong(app).HasCourse(11));
            Assert.Contains("~ toast: 订阅支付未成功(01)", screen);
            // The payment page stays open and shows a toast.
            Assert.Contains("nav: SuperMainPage > SuperClassInfoPage > SuperBatchSubscribePage > ZFPage", screen);
        }

        [Fact]
        public void ATeacherAsksTheDeanToOpenTheCourseWithSchoolCards()
        {
            using var app = new AppSession();
            var li = Li(app);
            // 李老师 owns the class and is the one logged in, so here subscribing is a request to the
            // dean.
            var cls = OpenClass(app, li, Xiaoming(app), Xiaohong(app));
            app.Tap("whiteAdd");
            TapExact(app, "tap: 一键订阅");

            // 教务长订阅 switches to the request tab. The tap on 小红's last row selects her alone, and
            // the last 教务长订阅 line then shows the goods with the 剩余数 count.
            app.Tap("教务长订阅");
            app.Device.Tap(LastLine(app, "tap: [grxx_tx.png] | 小红"));
            Assert.Contains("新进阶1 全年 | 剩余数：10", app.Device.Tap(LastLine(app, "教务长订阅")));
            var screen = app.Tap("提  交");

            // Submitting records one batch order in the state, holding the class, the goods code,
            // the requesting teacher and 小红's id alone.
            var order = Assert.Single(app.State.BatchOrders);
            Assert.Equal((cls.Id, "VIP_N1_YEAR", li.Id), (order.ClassId, order.GoodsCode, order.TeacherId));
            Assert.Equal(new[] { Xiaohong(app).Id }, order.StudentIds);
            Assert.Contains("已将消息发给教务长。", screen);
        }

        [Fact]
        public void TheDeanMovesAStudentToAnotherClass()
        {
            using var app = new AppSession();
            var li = Li(app);
            // The source class belongs to 李老师, and the target class 二班 belongs to the dean, who
            // logs in.
            var from = app.State.AddClass(li, "一班", 11, Xiaoming(app), Xiaohong(app));
            var to = app.State.AddClass(DeanAccount(app), "二班", 11);
            app.LogIn(Dean, "abc123");

            // Nothing opens the teacher's classes (SuperViewTeacher) in this version: the stray SuperClassesListPage,
            // left out of the build, did. It is opened here through the app's navigation service.
            var screen = app.Device.Command(() =>
            {
                // Reflection is used because the app's assemblies are loaded by the device and not
                // referenced by the tests.
                var core = app.Device.LaunchAssembly("Wellavio.Teacher.Core");
                var mvx = app.Device.LaunchAssembly("MvvmCross");
                // A SimpleTeacherInfo for 李老师 is the navigation parameter that the view model
                // receives.
                var teacher = System.Activator.CreateInstance(core.GetType("Wellavio.Teacher.Core.SimpleTeacherInfo"));
                teacher.GetType().GetProperty("Id").SetValue(teacher, li.Id);
                teacher.GetType().GetProperty("Name").SetValue(teacher, li.Name);
                var navType = mvx.GetType("MvvmCross.Navigation.IMvxNavigationService");
                var ioc = mvx.GetType("MvvmCross.Mvx").GetProperty("IoCProvider").GetValue(null);
                // The navigation service is resolved by its type from the MvvmCross IoC provider.
                var nav = ioc.GetType().GetMethod("Resolve", new[] { typeof(System.Type) }).Invoke(ioc, new object[] { navType });
                // The Navigate overload with two generic arguments and one parameter is
                // Navigate<TViewModel, TParameter>(param), which here opens
                // SuperViewTeacherViewModel with the teacher.
                navType.GetMethods().Single(m => m.Name == "Navigate" && m.GetGenericArguments().Length == 2 && m.GetParameters().Length == 1)
                    .MakeGenericMethod(core.GetType("Wellavio.Teacher.Core.SuperViewTeacherViewModel"), teacher.GetType()).Invoke(nav, new[] { teacher });
            });
            Assert.Contains("nav: SuperMainPage > SuperViewTeacherPage", screen);
            Assert.Contains("李老师", screen);
            screen = TapBelow(app, "一班");
            Assert.Contains("SuperViewTeacherPage > SuperClassInfoPage", screen);
            // A class screen opened from another teacher's page shows no whiteAdd menu.
            Assert.DoesNotContain("whiteAdd", screen);

            // A swipe on 小明's row shows the transfer button.
            app.Swipe("小明");
            // The transfer button shown by the swipe is tapped by its icon glyph text.
            screen = app.Tap("\uE748");
            Assert.Contains("SuperClassInfoPage > SuperTransferStudentPage", screen);
            // The target list groups the dean's classes under 王教务, and the radio button picks 二班,
            // the dean's only class.
            Assert.Contains("王教务", screen);
            app.Tap("(RadioButton)");
            Assert.Contains("您确定要将该同学转班吗", app.Tap("确认转让"));
            // The first 确认 makes the transfer and shows 转入班级成功, and the second closes that
            // message.
            Assert.Contains("转入班级成功", app.Tap("button: 确认"));
            screen = app.Tap("button: 确认");

            Assert.Equal(new[] { Xiaohong(app).Id }, from.StudentIds);
            Assert.Equal(new[] { Xiaoming(app).Id }, to.StudentIds);
            // The trailing newline asserts that the class screen is on top again, and it no longer
            // shows 小明.
            Assert.Contains("SuperViewTeacherPage > SuperClassInfoPage\n", screen);
            Assert.DoesNotContain("小明", screen);
        }
    }
}
