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
        const string Dean = "13800000001";

        static Account DeanAccount(AppSession app) => app.State.FindAccount(Dean);

        static Student Xiaoming(AppSession app) => app.State.FindStudent("13900000001");

        static Student Xiaohong(AppSession app) => app.State.FindStudent("13900000002");

        /// <summary>Taps the line that shows exactly this (a popup's summary line also holds the texts of its buttons).</summary>
        static string TapExact(AppSession app, string shown)
        {
            var m = Regex.Match(app.Device.Screen(), @"^\s*(\d+)\s+" + Regex.Escape(shown) + @"\s*$", RegexOptions.Multiline);
            Assert.True(m.Success, $"no line is \"{shown}\":\n{app.Device.Screen()}");
            return app.Device.Tap(int.Parse(m.Groups[1].Value));
        }

        /// <summary>The dean logs in with a class 一班 of 新进阶1 and opens it from 行政管理 → 班级情况.</summary>
        static ClassRoom OpenClass(AppSession app, params Student[] students)
        {
            var cls = app.State.AddClass(DeanAccount(app), "一班", 11, students);
            app.LogIn(Dean, "abc123");
            app.Tap("行政管理");
            app.Tap("班级情况");
            Assert.Contains("nav: SuperMainPage > SuperClassInfoPage", app.Tap("一班"));
            return cls;
        }

        [Fact]
        public void ClassScreenShowsTheClassAndItsStudents()
        {
            using var app = new AppSession();
            OpenClass(app, Xiaoming(app), Xiaohong(app));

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
            app.Tap("whiteAdd");
            TapExact(app, "tap: 班级管理");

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
            app.Tap("whiteAdd");
            TapExact(app, "tap: 班级管理");
            app.Type("请输入学生手机号", "13900000002");
            app.Tap("查找");
            app.Tap("button: 确认");
            Assert.Empty(cls.StudentIds);

            app.Type("(卡号)", "C0001");
            app.Type("(卡密)", "111111");
            var screen = app.Tap("button: 确认");

            Assert.True(Xiaohong(app).HasCourse(11));
            Assert.Contains(Xiaohong(app).Id, cls.StudentIds);
            Assert.Contains("学生添加成功", screen);
            Assert.Contains("小红", screen);
        }
    }
}
