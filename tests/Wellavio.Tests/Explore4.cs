using System.Linq;
using Wellavio.Server;
using Wellavio.Shared.Model.DB;
using Xunit;
using Xunit.Abstractions;

namespace Wellavio.Tests
{
    public class Explore4
    {
        readonly ITestOutputHelper output;
        public Explore4(ITestOutputHelper output) { this.output = output; }
        void P(string s) => output.WriteLine(s);

        [Fact]
        public void Run()
        {
            using var app = new AppSession();
            var teacher = app.State.AddTeacher("13700000001", "abc123", "李老师");
            var student = app.State.AddStudent("13911110001", "小刚", 45);
            var cls = app.State.AddClass(teacher, "一班", 45, student);
            lock (app.State) { teacher.Grants[45] = 1; teacher.DoneUnits.Add(670); }
            DbHelper.DB.InsertAllData(new object[]
            {
                new HomeworkWorkbookResource { UnitId = 670, CourseId = 45, FileVersion = 1, TitleVersion = 1, ResFile = "workbook/670.zip" },
                new HomeworkWorkbookTitle { Id = 67001, CourseId = 45, UnitId = 670, Template = "L1-1-1", Description = "看图选择", Order = 1 },
                new HomeworkWorkbookSubTitle { Id = 6700101, CourseId = 45, TitleId = 67001, Title = "Which is the cat?", Image = "cat||dog", Answer = "1", Value = 2, Order = 1 },
                new HomeworkWorkbookSubTitle { Id = 6700102, CourseId = 45, TitleId = 67001, Title = "Which is the dog?", Image = "cat||dog", Answer = "2", Value = 3, Order = 2 },
            });
            app.LogIn("13700000001", "abc123", "体验课和老进阶");
            app.Device.Tap(app.Device.Find("tab: "));
            app.Tap("自定义");
            P(app.Tap("习题预览"));
            P(app.Tap("查看"));
            P(app.Tap("选为今日习题"));
            P(app.Tap("whiteLeft.png"));
            P(app.Tap("| 发送"));
            P(app.Tap("| 发送"));
            lock (app.State) P(Newtonsoft.Json.JsonConvert.SerializeObject(app.State.Homework));
        }
    }
}
