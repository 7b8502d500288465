/*
 * Builds each scenario straight into the server's State (a teacher joined to the dean's team,
 * classes, students, homework, catalogue courses), logs in with the classic course and works
 * through the class screens. The test then checks the screen text and the State objects it
 * created, whose lists the server changes in place. Scanning goes through the ZXingScannerView
 * entry, and a student tile's swipe actions are tapped by their icon glyphs. The last test reads
 * the app's local database by reflection after login.
 */
using System;
using System.Collections;
using System.Linq;
using Wellavio.Server;
using Xunit;

namespace Wellavio.Tests
{
    // Classes and students on the classic main screen (login course 体验课和老进阶): the tab 班级 (ToClassPage), a class's
    // page (DetailedClassPage) and what its radial menu and student tiles open.
    public class ClassicClassTests
    {
        /// <summary>
        /// The login-page course that leads to the classic tabs.
        /// </summary>
        const string Classic = "体验课和老进阶";

        /// <summary>A teacher of the sample school (the dean 13800000001's team).</summary>
        static Account Teacher(AppSession app, string phone = "13700000001", string name = "李老师")
        {
            // Every helper-made teacher has the password abc123, so LogIn calls below pass it
            // directly.
            var t = app.State.AddTeacher(phone, "abc123", name);
            app.State.JoinTeam(t, app.State.FindAccount("13800000001"));
            return t;
        }

        /// <summary>李老师 with the class 一班 (老进阶1A) holding 小明, logged in on the classic main screen.</summary>
        static ClassRoom TeacherWithClass(AppSession app)
        {
            // Course id 1 is shown as 老进阶1A, and the class starts with one sample student.
            var cls = app.State.AddClass(Teacher(app), "一班", 1, app.State.FindStudent("13900000001"));
            app.LogIn("13700000001", "abc123", Classic);
            return cls;
        }

        /// <summary>Types a code into the scanner popup (the scanner stand-in takes it typed).</summary>
        static string Scan(AppSession app, string code)
        {
            // Type fills the scanner's entry, and Enter fires its Completed handler. That clears
            // the entry and hands a non-empty code to the scanner's result handlers, but only
            // while the view is scanning and analyzing.
            var line = app.Device.Find("scan: type the code");
            app.Device.Type(line, code);
            return app.Device.Enter(line);
        }

        // Job 11
        [Fact]
        public void TeacherBrowsesHerClassesFindsOneAndOpensIt()
        {
            using var app = new AppSession();
            var t = Teacher(app);
            app.State.AddClass(t, "一班", 1, app.State.FindStudent("13900000001"));
            app.State.AddClass(t, "二班", 45);

            var screen = app.LogIn("13700000001", "abc123", Classic);
            Assert.Contains("老进阶1A | 一班", screen);
            // The class search entry is found by its placeholder, which starts with "(". Enter
            // runs the search, and the result row pairs course and class name, with course 45
            // shown as 体验课低段.
            app.Type("entry: (", "二班");
            Assert.Contains("体验课低段 | 二班", app.Device.Enter(app.Device.Find("entry: 二班")));

            // The list view shows each class with its course and head count.
            screen = app.Tap("☰");
            Assert.Contains("一班 | 老进阶1A | 1人", screen);
            Assert.Contains("二班 | 体验课低段 | 0人", screen);
            screen = app.Tap("tap: [classIcon.png] | 一班");
            Assert.Contains("> DetailedClassPage", screen);
            Assert.Contains("label: 一班", screen);
            Assert.Contains("13900000001", screen);
        }

        // Job 12
        [Fact]
        public void TeacherCreatesAClassAndItsPageOpens()
        {
            using var app = new AppSession();
            var t = Teacher(app);
            app.LogIn("13700000001", "abc123", Classic);

            Assert.Contains("popup CreateClassPage", app.Menu("创建班级"));
            app.Type("entry: ()", "四班");
            // Level 2 and letter B make course 老进阶2B, which the server stores as CourseId 4.
            app.Tap("tap: 2");
            app.Tap("tap: B");
            Assert.Contains("确定要创建课程为【老进阶2B】的班级【四班】吗？", app.Tap("| 保存"));
            var screen = app.Tap("[确定]");

            Assert.Contains("> DetailedClassPage", screen);
            Assert.Contains("label: 四班", screen);
            Assert.Contains("label: 老进阶2B", screen);
            lock (app.State)
                Assert.Equal(4, app.State.Classes.Single(x => x.Name == "四班" && x.TeacherId == t.Id).CourseId);
            // Going back shows the new class on the class tab.
            Assert.Contains("四班", app.Tap("blueLeft"));
        }

        // Job 13
        [Fact]
        public void ClassPageShowsItsStudentsAndMenuAndLeadsToHomework()
        {
            using var app = new AppSession();
            TeacherWithClass(app);

            var screen = app.Tap("一班");
            Assert.Contains("示例学校", screen);
            Assert.Contains("label: 老进阶1A", screen);
            Assert.Contains("13900000001", screen);
            Assert.Contains("可叮", screen);
            // "button:" opens the class's radial menu, whose eight items are checked one by one.
            screen = app.Tap("button:");
            foreach (var item in new[] { "错题", "历史", "报告", "升班", "转让", "删除", "改名", "订阅" })
                Assert.Contains("tap: " + item, screen);

            // Assigning homework replaces the class page rather than opening above it.
            screen = app.Tap("布置练习");
            Assert.DoesNotContain("DetailedClassPage", screen);
            Assert.Contains("发送给班级", screen);
        }

        // Job 14
        [Fact]
        public void TeacherAddsStudentsFoundBySearchAndByScan()
        {
            using var app = new AppSession();
            // Both students already have course 1, so they join the class without the card step
            // that the next test goes through.
            var xg = app.State.AddStudent("13900000003", "小刚", 1);
            var xq = app.State.AddStudent("13900000004", "小强", 1);
            var cls = TeacherWithClass(app);
            app.Tap("一班");
            app.Tap("addStudent");

            app.Type("请输入学生手机号", "13900000003");
            Assert.Contains("姓名：小刚", app.Tap("search.png"));
            Assert.Contains("学生添加成功！", app.Tap("| 添加"));
            app.Tap("扫一扫");
            // Scanning the phone number finds the student just as the search does.
            Assert.Contains("姓名：小强", Scan(app, "13900000004"));
            Assert.Contains("学生添加成功！", app.Tap("| 添加"));

            var screen = app.Tap("winClose");
            Assert.Contains("13900000003", screen);
            Assert.Contains("13900000004", screen);
            lock (app.State)
                Assert.Equal(new[] { "13900000001", "13900000003", "13900000004" }, cls.StudentIds.Select(x => app.State.StudentById(x).Phone));
        }

        // Job 15
        [Fact]
        public void TeacherOpensTheCourseWithACardForAStudentWithoutIt()
        {
            using var app = new AppSession();
            var xg = app.State.AddStudent("13900000003", "小刚");
            var cls = TeacherWithClass(app);
            var xh = app.State.FindStudent("13900000002");
            app.Tap("一班");
            app.Tap("addStudent");
            app.Type("请输入学生手机号", "13900000002");
            app.Tap("search.png");

            // The sample student without the course is sent to the card page instead of being
            // added.
            var screen = app.Tap("| 添加");
            Assert.Contains("学生：小红", screen);
            Assert.Contains("课程：老进阶1A", screen);
            app.Type("卡号", "C0001");
            app.Type("卡密", "000000");
            Assert.Contains("卡号或卡密错误", app.Tap("确定开卡"));
            app.Tap("[确定]");
            // After the wrong password, the card password entry shows the typed 000000, so it is
            // found by that text.
            app.Type("entry: 000000", "111111");
            Assert.Contains("学生添加成功！", app.Tap("确定开卡"));

            app.Type("请输入学生手机号", "13900000003");
            app.Tap("search.png");
            app.Tap("| 添加");
            app.Tap("扫码开卡");
            // A scanned "CARD-" code gives the card number after the prefix, here C0002, which
            // UsedCards records after C0001.
            Assert.Contains("确定用该卡号为该同学开卡吗？", Scan(app, "CARD-C0002"));
            Assert.Contains("学生添加成功！", app.Tap("[开卡]"));

            lock (app.State)
            {
                Assert.True(xh.HasCourse(1) && xg.HasCourse(1));
                Assert.Equal(new[] { "C0001", "C0002" }, app.State.UsedCards);
                Assert.Contains(xh.Id, cls.StudentIds);
                Assert.Contains(xg.Id, cls.StudentIds);
            }
        }

        // Job 16
        [Fact]
        public void TeacherRemovesAStudentFromTheClass()
        {
            using var app = new AppSession();
            var cls = TeacherWithClass(app);
            app.Tap("一班");

            // The delete button of the student tile's swipe.
            app.Swipe("13900000001");
            Assert.Contains("您确定要从班级中移除该同学？", app.Tap("\uE74D"));
            var screen = app.Tap("[确定]");

            Assert.DoesNotContain("13900000001", screen);
            lock (app.State)
                Assert.Empty(cls.StudentIds);
        }

        // Job 17
        [Fact]
        public void DeanMovesAStudentIntoAnotherClass()
        {
            using var app = new AppSession();
            var t = Teacher(app);
            var xm = app.State.FindStudent("13900000001");
            var one = app.State.AddClass(t, "一班", 1, xm);
            var two = app.State.AddClass(t, "二班", 1, app.State.FindStudent("13900000002"));
            app.LogIn("13800000001", "abc123", Classic);
            app.Menu("教务管理");
            // The dean reaches the teacher's class through the management page, and that class
            // page is read-only.
            app.Tap("tap: image: greenRigthArrow");

            // The transfer button of the student tile's swipe (the dean's read-only class page).
            app.Swipe("13900000001");
            Assert.Contains("选择转入班级", app.Tap("\uE748"));
            // The selector for the target class is two lines below its row's text.
            app.Device.Tap(app.Device.Find("tap: 二班") + 2);
            Assert.Contains("转入班级成功", app.Tap("确认转让"));
            var screen = app.Tap("[确定]");

            // The dean's view returns to the first class, which no longer lists the moved student.
            Assert.Contains("label: 一班", screen);
            Assert.DoesNotContain("13900000001", screen);
            lock (app.State)
            {
                Assert.Empty(one.StudentIds);
                Assert.Contains(xm.Id, two.StudentIds);
            }
        }

        // Job 18
        [Fact]
        public void TeacherRenamesAClass()
        {
            using var app = new AppSession();
            var cls = TeacherWithClass(app);
            app.Tap("一班");
            app.Tap("button:");

            Assert.Contains("修改班级名称", app.Tap("改名"));
            // The rename dialog's entry shows the current name, so it is found by that name.
            app.Type("entry: 一班", "三年一班");
            var screen = app.Tap("保存");

            Assert.Contains("修改班级名成功", screen);
            Assert.Contains("label: 三年一班", screen);
            lock (app.State)
                Assert.Equal("三年一班", cls.Name);
            // Going back shows the new name on the class tab as well.
            Assert.Contains("三年一班", app.Tap("blueLeft"));
        }

        // Job 19
        [Fact]
        public void TeacherAsksTheDeanToHandAClassOverToAnotherTeacher()
        {
            using var app = new AppSession();
            var zhao = Teacher(app, "13700000002", "赵老师");
            var cls = TeacherWithClass(app);
            app.Tap("一班");
            app.Tap("button:");

            Assert.Contains("赵老师", app.Tap("转让"));
            app.Tap("赵老师");
            // The confirmation adds "老师" after the chosen teacher's name, which already ends in
            // it.
            Assert.Contains("确认要将本班级转让给赵老师老师吗？", app.Tap("确认转让"));
            Assert.Contains("班级转让申请提交成功", app.Tap("[确定]"));
            app.Tap("[确定]");

            lock (app.State)
            {
                var request = Assert.Single(app.State.Requests);
                // A teacher's handover only files a request, with op code 2, the class and the
                // target teacher; the class keeps its teacher.
                Assert.Equal((2, cls.Id, zhao.Id), (request.OpCode, request.ClassId, request.ToId));
                Assert.NotEqual(zhao.Id, cls.TeacherId);
            }
        }

        // Job 20
        [Fact]
        public void TeacherAsksTheDeanToDeleteAClass()
        {
            using var app = new AppSession();
            var cls = TeacherWithClass(app);
            app.Tap("一班");
            app.Tap("button:");

            Assert.Contains("删除班级后学生再次进班需要重新开卡，确认删除吗?", app.Tap("删除"));
            Assert.Contains("班级删除申请提交成功", app.Tap("| 确认"));

            lock (app.State)
            {
                var request = Assert.Single(app.State.Requests);
                // Deletion also only files a request, with op code 3, and the class stays in
                // Classes.
                Assert.Equal((3, cls.Id), (request.OpCode, request.ClassId));
                Assert.Contains(cls, app.State.Classes);
            }
        }

        // Job 21
        [Fact]
        public void DeanUpgradesHerClassToTheNextCourse()
        {
            using var app = new AppSession();
            ClassRoom cls;
            lock (app.State)
            {
                // Two catalogue courses of one type, ordered 1 and 2, give a class on course 1 a
                // course to go up to, named in the prompt below.
                app.State.Catalog.Courses.Add(new Course { Id = 1, CourseName = "老进阶1A", TypeId = 2, OrderNum = 1 });
                app.State.Catalog.Courses.Add(new Course { Id = 2, CourseName = "老进阶1B", TypeId = 2, OrderNum = 2 });
            }
            cls = app.State.AddClass(app.State.FindAccount("13800000001"), "教务班", 1);
            app.LogIn("13800000001", "abc123", Classic);
            app.Tap("教务班");
            app.Tap("button:");

            Assert.Contains("是否确认将班级【教务班】的课程从【老进阶1A】升为【老进阶1B】?", app.Tap("升班"));
            Assert.Contains("班级升级申请提交成功", app.Tap("| 确认"));

            lock (app.State)
            {
                // When the dean upgrades her own class, the course changes at once and no request
                // is filed.
                Assert.Equal(2, cls.CourseId);
                Assert.Empty(app.State.Requests);
            }
        }

        // Job 22
        [Fact]
        public void TeacherRemindsAStudentFromTheClassAndFromTheirHomework()
        {
            using var app = new AppSession();
            var xm = app.State.FindStudent("13900000001");
            var cls = TeacherWithClass(app);
            lock (app.State)
                app.State.Homework.Add(new HomeworkPart { Id = 1, SendId = 1, PartsId = 1, ClassId = cls.Id, TeacherId = cls.TeacherId, CourseId = 1, Name = "第一单元练习", TitleCount = 5, SendTime = 1700000000 });
            app.Tap("一班");

            // The ring button of the student tile's swipe.
            app.Swipe("13900000001");
            var screen = app.Tap("\uEA8F");
            // After the ring, the screen no longer shows "可叮".
            Assert.DoesNotContain("可叮", screen);
            lock (app.State)
            {
                Assert.True(cls.Hints.ContainsKey(xm.Id));
                // The hints are cleared so that the check at the end proves the reminder from the
                // homework detail page records its own hint.
                cls.Hints.Clear();
            }

            // The ring holds the class busy for half a second after the server answers; a tap meanwhile is ignored.
            for (var until = DateTime.UtcNow.AddSeconds(20); app.Device.Find("练习完成详情") < 0 && DateTime.UtcNow < until;)
                app.Tap("13900000001");
            Assert.Contains("第一单元练习", app.Tap("练习完成详情"));
            Assert.Contains("提醒成功", app.Tap("提醒TA"));
            lock (app.State)
                Assert.True(cls.Hints.ContainsKey(xm.Id));
        }

        // Job 23
        [Fact]
        public void TeacherGivesAStudentARemarkName()
        {
            using var app = new AppSession();
            var xm = app.State.FindStudent("13900000001");
            var cls = TeacherWithClass(app);
            app.Tap("一班");

            var screen = app.Tap("13900000001");
            Assert.Contains("StudentInformationPage", screen);
            Assert.Contains("label: 小明", screen);
            app.Tap("备注");
            app.Type("输入要修改的昵称", "明明");
            screen = app.Tap("确定");

            Assert.Contains("修改学生名成功！", screen);
            Assert.Contains("备注： | 明明", screen);
            lock (app.State)
                Assert.Equal("明明", app.State.AccountById(cls.TeacherId).Remarks[xm.Id]);
            Assert.Contains("明明", app.Tap("winClose"));
        }

        // Job 24
        [Fact]
        public void SharingAStudentsReportIsNotAvailableHere()
        {
            using var app = new AppSession();
            lock (app.State)
                app.State.FindStudent("13900000001").Reports[77] = 1700000000;
            TeacherWithClass(app);
            app.Tap("一班");
            app.Tap("13900000001");

            var screen = app.Tap("发送报告");

            Assert.DoesNotContain("crash", screen);
            // The share reports the WeChat failure as a message instead of crashing.
            Assert.Contains("分享失败:WEIXIN", screen);
        }

        // Job 25
        [Fact]
        public void TeacherSendsProgressReportsToTheClass()
        {
            using var app = new AppSession();
            var xm = app.State.FindStudent("13900000001");
            TeacherWithClass(app);
            app.Tap("一班");
            app.Tap("button:");

            Assert.Contains("发送真实报告", app.Tap("报告"));
            app.Tap("全选");
            Assert.Contains("报告发送成功", app.Tap("| 发送"));

            lock (app.State)
                Assert.Single(xm.Reports);
        }

        // Job 26
        [Fact]
        public void TeacherBatchSubscribesTheClassAndTheOrderStaysUnpaid()
        {
            using var app = new AppSession();
            TeacherWithClass(app);
            app.Tap("一班");
            app.Tap("button:");

            var screen = app.Tap("订阅");
            Assert.Contains("BatchSubscribePage", screen);
            Assert.Contains("小明 | 新进阶1 全年 | SUPER 1 一个月", screen);
            screen = app.Tap("教师订阅");
            Assert.Contains("【新进阶1 全年】 | 199元/年 | 1 人", screen);
            Assert.Contains("218.90元", screen);
            app.Tap("微信支付");
            app.Tap("支 付");
            app.Tap("[继续支付]");
            screen = app.Tap("[订阅]");

            // WeChat's pay activity answers unpaid: the app reports the order failed.
            Assert.Contains("订阅支付未成功", screen);
            lock (app.State)
            {
                var order = Assert.Single(app.State.Orders);
                // The order is kept with platform "W" and the state "failed".
                Assert.Equal(("W", "failed"), (order.Platform, order.State));
            }
        }

        // Non-screen job N7
        [Fact]
        public void CoursesGrantedToTheTeacherAreStoredAfterLogin()
        {
            using var app = new AppSession();
            var t = Teacher(app);
            lock (app.State)
                t.Grants[45] = 1700000000;

            app.LogIn("13700000001", "abc123", Classic);

            // Reads the static DbHelper.DB in the app's own assembly. GetUserGrantedCourse returns
            // a task whose result lists the teacher's granted courses, so this shows that login
            // copied the server grant into the local database.
            var db = app.Device.LaunchAssembly("Wellavio.Teacher.Core").GetType("Wellavio.Shared.Model.DB.DbHelper").GetProperty("DB").GetValue(null);
            var granted = ((IEnumerable)((dynamic)db).GetUserGrantedCourse(t.Id).Result).Cast<dynamic>().Select(x => (int)x.CourseId);
            Assert.Equal(new[] { 45 }, granted);
        }
    }
}
