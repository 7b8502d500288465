/*
 * UI tests for messaging and the dean's school administration, driving the app on a device through
 * AppSession while reading and seeding the same data through app.State. Other users act on the
 * server through Post, which logs in with its own cookies, and IM notices are injected with Push.
 * The screen helpers parse the text dump that Device.Screen and Tap return, in which tappable
 * lines begin with their tap number. Most tests seed state, log in, trigger an action from another
 * account, wait for the screen to change, then assert on both the screen and app.State.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Wellavio.Server;
using Xunit;

namespace Wellavio.Tests
{
    // Messages, server notices and the dean's administration of the school.
    public class MessageTests
    {
        /// <summary>
        /// Classic is passed as LogIn's third argument. Tests that omit it reach the same features
        /// through different taps, such as 教务管理 and 教务信息 instead of Menu and MessageTab.
        /// </summary>
        const string Dean = "13800000001", DeanPassword = "abc123", Classic = "体验课和老进阶";

        /// <summary>A teacher of the sample school (李老师, 13700000002 / pw) with 一班 (course 11: 小明, 小红).</summary>
        static (Account teacher, ClassRoom cls) Teacher(AppSession app)
        {
            // JoinTeam puts the teacher into the dean's team. Later asserts compare the teacher's
            // TeamId with the dean's, and the dean-side inbox is expected to receive this
            // teacher's requests.
            var teacher = app.State.AddTeacher("13700000002", "pw", "李老师");
            app.State.JoinTeam(teacher, app.State.FindAccount(Dean));
            // The class uses course 11 and takes two students looked up by phone, so those
            // students must already exist in a fresh AppSession state; FindStudent is used the
            // same way in the asserts.
            var cls = app.State.AddClass(teacher, "一班", 11, app.State.FindStudent("13900000001"), app.State.FindStudent("13900000002"));
            return (teacher, cls);
        }

        /// <summary>What another user does on the server meanwhile (logged in on their own device).</summary>
        static JToken Post(AppSession app, string phone, string password, string controllerAction, params (string, string)[] fields)
        {
            // Each Post gets a new HttpClient with its own CookieContainer. The session cookie set
            // by the login call carries over to the second call and is not shared with the app or
            // with other Post calls.
            using var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
            JToken Call(string ca, IEnumerable<(string k, string v)> f)
            {
                var parts = ca.Split('/');
                // The base URL comes from the WELLAVIO_SERVER environment variable and is joined
                // without a separator. A "controller/action" string such as "class/delete" becomes
                // c=class&a=delete; a string without '/' throws on parts[1].
                var url = $"{Environment.GetEnvironmentVariable("WELLAVIO_SERVER")}index.php?m=rest&c={parts[0]}&a={parts[1]}";
                // .Result blocks until the response body is read, so Post is fully synchronous and
                // the server change has happened before the test continues.
                var answer = JObject.Parse(http.PostAsync(url, new FormUrlEncodedContent(f.Select(x => new KeyValuePair<string, string>(x.k, x.v))))
                    .Result.Content.ReadAsStringAsync().Result);
                // Any code other than 200 fails the test, with the whole JSON answer as the
                // failure message. Only the "data" member is handed back.
                Assert.True((int)answer["code"] == 200, answer.ToString());
                return answer["data"];
            }
            // The login's own data is discarded; only the requested action's data is returned. To
            // get the login data itself, call Post with "account/login" as the action.
            Call("account/login", new[] { ("account", phone), ("password", password), ("role", "4") });
            return Call(controllerAction, fields);
        }

        /// <summary>The IM delivers a notice of the app's server (a MessageAttach: type Server, the sub type and its data).</summary>
        static string Push(AppSession app, int subType, string data) => app.Device.Command(() =>
            app.Device.LaunchAssembly("Netease.Nim").GetType("Com.Aimnext.Nim.Api.NimApi").GetMethod("ReceiveCustomNotification")
                .Invoke(null, new object[] { new JObject { ["Type"] = 10, ["SubType"] = subType, ["Data"] = data }.ToString() }));

        /// <summary>The chat the IM shows (the screen's "~ chat: p2p|team ID" line, without "~ chat: "), "" when none.</summary>
        static string OpenChat(AppSession app) =>
            app.Device.Screen().Split('\n').FirstOrDefault(l => l.StartsWith("~ chat: "))?.Substring(8).TrimEnd() ?? "";

        /// <summary>Taps a list row's own tap (the line under the row that shows the text), else the first line showing it.</summary>
        static string TapRow(AppSession app, string text)
        {
            // Find returns the number of the first line showing the text. The assert treats 0 or
            // less as not found and prints the whole screen.
            var n = app.Device.Find(text);
            Assert.True(n > 0, $"no line shows \"{text}\":\n{app.Device.Screen()}");
            // Finds line n+1 by its leading number. If that line is a "tap:" line that also shows
            // the text, that line is tapped instead of n. For example, label on 5 and "6 tap: 一班"
            // taps 6.
            var next = app.Device.Screen().Split('\n').FirstOrDefault(l => l.TrimStart().StartsWith((n + 1) + " "));
            return app.Device.Tap(next != null && next.Contains("tap:") && next.Contains(text) ? n + 1 : n);
        }

        /// <summary>The classic main screen's message tab (its tab has no title here: the one showing the type filter).</summary>
        static string MessageTab(AppSession app)
        {
            // All tab numbers are read once, before any tap, then tapped in order. The first
            // screen containing the 个人信息 filter option is returned; if none contains it, the test
            // fails.
            var tabs = app.Device.Screen().Split('\n').Where(l => l.Contains(" tab:")).Select(l => int.Parse(l.Trim().Split(' ')[0])).ToList();
            foreach (var tab in tabs)
            {
                var screen = app.Device.Tap(tab);
                if (screen.Contains("个人信息"))
                    return screen;
            }
            throw new Xunit.Sdk.XunitException("no tab shows the message list");
        }

        /// <summary>Taps the first line showing the text below the first line showing the anchor.</summary>
        static string TapAfter(AppSession app, string anchor, string text)
        {
            var lines = app.Device.Screen().Split('\n').Select(l => l.Trim()).ToList();
            var from = lines.FindIndex(l => l.Contains(anchor));
            var line = lines.Skip(from + 1).First(l => l.Contains(text));
            return app.Device.Tap(int.Parse(line.Split(' ')[0]));
        }

        [Fact]
        public void MessageTabListsPushedNoticesAndFiltersThem()
        {
            using var app = new AppSession();
            app.LogIn(Dean, DeanPassword, Classic);

            // The two pushes carry different sub types. The asserts expect both to become rows of
            // the message tab, under the two headings checked below.
            Push(app, 110, "1");
            Push(app, 106, "2");
            var screen = MessageTab(app);

            Assert.Contains("系统消息 | 收到新的系统消息", screen);
            Assert.Contains("教务信息 | 收到新的班级管理申请", screen);
            // Filtering by 个人信息 hides the 系统消息 row, and 系统信息 brings back both rows.
            screen = app.Tap("个人信息");
            Assert.DoesNotContain("系统消息", screen);
            screen = app.Tap("系统信息");
            Assert.Contains("系统消息", screen);
            Assert.Contains("教务信息", screen);
        }

        [Fact]
        public void ClassicMessageTabOpensAndDeletesTheSessionsKeptFromTheLastLaunch()
        {
            using var app = new AppSession();
            // The notice is added under the state's lock. Its Id 7001 matches the Data of the
            // first push, so opening that row is expected to show this notice's content.
            lock (app.State)
                app.State.Notices.Add(new Notice { Id = 7001, Title = "通知", Content = "明天放假", ToUser = app.State.FindAccount(Dean).Id, SendTime = 1700000000 });
            app.LogIn(Dean, DeanPassword, Classic);
            Push(app, 110, "7001");
            Push(app, 106, "2");
            // The next launch lists the kept sessions before the tab has its view model.
            app.Device.Quit();
            app.Launch();
            app.LogIn(Dean, DeanPassword, Classic);
            MessageTab(app);

            Assert.Contains("明天放假", TapRow(app, "系统消息"));
            app.Back();
            // Swiping the row exposes a delete action shown as a glyph. Tapping it removes only
            // that session; the other row stays.
            app.Swipe("教务信息");
            var screen = app.Tap("\uE74D");

            Assert.DoesNotContain("教务信息", screen);
            Assert.Contains("系统消息", screen);
        }

        [Fact]
        public void TeacherOpensTheClassGroupChatAStudentsChatAndTheDeansChat()
        {
            using var app = new AppSession();
            var (_, cls) = Teacher(app);
            app.LogIn("13700000002", "pw");
            app.Tap("super_message_m.png");

            var screen = app.Tap("班级");
            // Exactly one line labels the class, so a duplicated row fails here.
            Assert.Single(screen.Split('\n'), l => l.Contains("label: 一班"));
            TapRow(app, "一班");
            // Group chats are identified as "team" plus the class's ImId, and one-to-one chats as
            // "p2p" plus the account or student Id.
            Assert.Equal("team " + cls.ImId, OpenChat(app));
            TapRow(app, "小明");
            Assert.Equal("p2p " + app.State.FindStudent("13900000001").Id, OpenChat(app));
            app.Back();
            app.Tap("联系教务长");
            Assert.Equal("p2p " + app.State.FindAccount(Dean).Id, OpenChat(app));
        }

        [Fact]
        public void ATeachersClassRequestReachesTheDeanAndTheAnswerReachesTheTeacher()
        {
            using var app = new AppSession();
            var (_, cls) = Teacher(app);
            app.LogIn(Dean, DeanPassword);
            app.Tap("super_message_m.png");
            // The teacher files the delete request through the server while the dean's app is
            // already on the message screen. WaitUntil then waits for the inbox row to arrive.
            Post(app, "13700000002", "pw", "class/delete", ("cid", cls.Id.ToString()));

            app.WaitUntil(s => s.Contains("教务信息"));
            var screen = TapRow(app, "教务信息");
            Assert.Contains("李老师申请将班级「一班」删除", screen);
            screen = app.Tap("yes1.png");
            Assert.Contains("班级删除后将无法恢复，确定批准吗？", screen);
            screen = app.Tap("确定");
            Assert.DoesNotContain("教务信息", screen);
            // After approval the single request has Flag 1 and the class is gone from the state.
            Assert.Equal(1, app.State.Requests.Single().Flag);
            Assert.Null(app.State.ClassById(cls.Id));

            // The teacher starts the app on their phone.
            app.Device.Quit();
            app.Launch();
            app.LogIn("13700000002", "pw");
            app.Tap("super_message_m.png");
            app.WaitUntil(s => s.Contains("系统消息"));
            screen = TapRow(app, "系统消息");
            Assert.Contains("您的申请「李老师申请将班级「一班」删除」已批准", screen);
            screen = app.Tap("删除信息");
            Assert.DoesNotContain("系统消息", screen);
        }

        [Fact]
        public void DeanConfirmsABulkVipOrderFromTheMessageList()
        {
            using var app = new AppSession();
            var (_, cls) = Teacher(app);
            // The teacher creates one bulk order covering every student of the class, and Single
            // fails unless exactly one order exists.
            Post(app, "13700000002", "pw", "batch_vip/create_one_key_batch_order", ("class_id", cls.Id.ToString()), ("code", "VIP_N1_YEAR"), ("student_ids", string.Join(",", cls.StudentIds)));
            var order = app.State.BatchOrders.Single();
            app.LogIn(Dean, DeanPassword, Classic);
            MessageTab(app);

            app.WaitUntil(s => s.Contains("VIP申请"));
            var screen = TapRow(app, "VIP申请");
            Assert.Contains("李老师", screen);
            Assert.Contains("新进阶1 全年", screen);
            Assert.Contains("剩余卡数：10", screen);
            Assert.Contains("小红", screen);
            // Confirming takes a warning dialog, a success dialog and a final 确定. Only after that
            // is the row gone, the order's State 1 and course 11 granted to the class's second
            // student.
            Assert.Contains("订单不可撤销，确定开通吗？", app.Tap("yes1.png"));
            Assert.Contains("开通成功", app.Tap("确定"));
            screen = app.Tap("确定");

            Assert.DoesNotContain("VIP申请", screen);
            Assert.Equal(1, order.State);
            Assert.True(app.State.FindStudent("13900000002").HasCourse(11));
        }

        [Fact]
        public void AClassTheDeanHandsOverAppearsOnTheTeachersMainScreen()
        {
            using var app = new AppSession();
            var (teacher, _) = Teacher(app);
            // The second class belongs to the dean, so the teacher's main screen does not list it
            // until the transfer below. WaitUntil returns the screen that first shows it.
            var cls = app.State.AddClass(app.State.FindAccount(Dean), "二班", 11);
            Assert.DoesNotContain("二班", app.LogIn("13700000002", "pw"));

            Post(app, Dean, DeanPassword, "class/transfer", ("cid", cls.Id.ToString()), ("to", teacher.Id));
            var screen = app.WaitUntil(s => s.Contains("二班"));

            Assert.Contains("item: 二班", screen);
        }

        [Fact]
        public void DeanReadsTheHistoryOfCardOrdersAndClassRequests()
        {
            using var app = new AppSession();
            var (_, cls) = Teacher(app);
            // One class request and one bulk order are filed first, so the history has an entry of
            // each kind.
            Post(app, "13700000002", "pw", "class/delete", ("cid", cls.Id.ToString()));
            Post(app, "13700000002", "pw", "batch_vip/create_one_key_batch_order", ("class_id", cls.Id.ToString()), ("code", "VIP_N1_YEAR"), ("student_ids", string.Join(",", cls.StudentIds)));
            app.LogIn(Dean, DeanPassword);
            app.Tap("教务管理");
            app.Tap("教务信息");

            var screen = app.Tap("历史记录");
            Assert.Contains("订单记录", screen);
            screen = app.Tap("item: 订单号");
            Assert.Contains("SuperHistoricalNewsShowPage", screen);
            Assert.Contains("新进阶1 全年", screen);
            app.Back();
            // Three taps on the unlabeled toggle button reach the class-request list. The next
            // assert checks that no order entry is listed there.
            app.Tap("(ColorChangableButton)");
            app.Tap("(ColorChangableButton)");
            screen = app.Tap("(ColorChangableButton)");
            Assert.Contains("班级处理记录", screen);
            Assert.DoesNotContain("[订阅信息]", screen);
            screen = app.Tap("item: [班级处理]");
            Assert.Contains("班级申请", screen);
            Assert.Contains("李老师申请将班级「一班」删除", screen);
        }

        [Fact]
        public void DeanSeesTheSchoolsTeachersAndClassesAndChatsWithATeacher()
        {
            using var app = new AppSession();
            var (teacher, _) = Teacher(app);
            app.LogIn(Dean, DeanPassword, Classic);

            var screen = app.Menu("教务管理");
            Assert.Contains("ClassesListPage", screen);
            Assert.Contains("示例学校", screen);
            Assert.Contains("王教务 | (本人)", screen);
            Assert.Contains("一班", screen);
            // Taps the first Frame line under the teacher's row, which is expected to open a
            // one-to-one chat with that teacher. The arrow under the class row opens the class
            // detail page.
            TapAfter(app, "| 李老师 |", "(Frame)");
            Assert.Equal("p2p " + teacher.Id, OpenChat(app));
            Assert.Contains("DetailedClassPage", TapAfter(app, "一班", "greenRigthArrow.png"));
        }

        [Fact]
        public void DeanRenamesTheSchool()
        {
            using var app = new AppSession();
            app.LogIn(Dean, DeanPassword, Classic);
            app.Menu("教务管理");

            app.Tap("settingBtnY.png");
            // Type replaces the field that shows the current school name. After saving, the team's
            // Name in the state carries the new value.
            app.Type("示例学校", "新学校");
            var screen = app.Tap("保存修改");

            Assert.Contains("ClassesListPage", screen);
            Assert.Contains("新学校", screen);
            Assert.Equal("新学校", app.State.TeamOf(app.State.FindAccount(Dean)).Name);
        }

        [Fact]
        public void DeanRejectsAClassRequestAndCancelsAVipOrderInTheInboxAndReadsThemInTheHistory()
        {
            using var app = new AppSession();
            var (_, cls) = Teacher(app);
            Post(app, "13700000002", "pw", "class/delete", ("cid", cls.Id.ToString()));
            Post(app, "13700000002", "pw", "batch_vip/create_one_key_batch_order", ("class_id", cls.Id.ToString()), ("code", "VIP_N1_YEAR"), ("student_ids", string.Join(",", cls.StudentIds)));
            // A second order covers only the first student. BatchOrders[0] is the two-student
            // order, and cancelling it must leave the second student without course 11.
            Post(app, "13700000002", "pw", "batch_vip/create_one_key_batch_order", ("class_id", cls.Id.ToString()), ("code", "VIP_N1_YEAR"), ("student_ids", cls.StudentIds[0]));
            app.LogIn(Dean, DeanPassword, Classic);
            app.Menu("教务管理");
            app.Tap("educationalNews.png");

            TapRow(app, "李老师申请将班级「一班」删除");
            var screen = app.Tap("no1.png");
            Assert.DoesNotContain("李老师申请", screen);
            // Rejection sets the request's Flag to 2 and keeps the class, in contrast to approval
            // above.
            Assert.Equal(2, app.State.Requests.Single().Flag);
            Assert.NotNull(app.State.ClassById(cls.Id));
            app.Tap("订阅");
            TapRow(app, "李老师");
            Assert.Contains("确定要取消订单吗？", app.Tap("no1.png"));
            app.Tap("确定");
            Assert.Equal(2, app.State.BatchOrders[0].State);
            Assert.False(app.State.FindStudent("13900000002").HasCourse(11));

            // The other order is confirmed; the history's popups show each kind.
            app.Tap("educationalNews.png");
            app.Tap("订阅");
            TapRow(app, "李老师");
            app.Tap("yes1.png");
            app.Tap("确定");
            app.Tap("确定");
            app.Tap("timeNews.png");
            screen = app.Tap("item: 订单号");
            Assert.Contains("订单详情", screen);
            Assert.Contains("小明", screen);
            Assert.Contains("李老师", screen);
            Assert.Contains("王教务", screen);
            Assert.DoesNotContain("HistoricalNewsShowPage", app.Tap("ic_pagecolse.png"));
            app.Tap("(ColorChangableButton)");
            screen = app.Tap("(ColorChangableButton)");
            Assert.Contains("学校订阅记录", screen);
            // The 已取消 and 已拒绝 entries open the cancelled order, listing the second student, and
            // the rejected class request.
            screen = app.Tap("已取消");
            Assert.Contains("订阅信息", screen);
            Assert.Contains("小红", screen);
            app.Tap("ic_pagecolse.png");
            app.Tap("(ColorChangableButton)");
            screen = app.Tap("已拒绝");
            Assert.Contains("班级申请", screen);
            Assert.Contains("李老师申请将班级「一班」删除", screen);
        }

        [Fact]
        public void DeanApprovesAClassRequestAndAVipOrderInTheSuperInbox()
        {
            using var app = new AppSession();
            var (_, cls) = Teacher(app);
            Post(app, "13700000002", "pw", "class/upgrade", ("cid", cls.Id.ToString()));
            Post(app, "13700000002", "pw", "batch_vip/create_one_key_batch_order", ("class_id", cls.Id.ToString()), ("code", "VIP_N1_YEAR"), ("student_ids", string.Join(",", cls.StudentIds)));
            app.LogIn(Dean, DeanPassword);
            app.Tap("教务管理");
            app.Tap("教务信息");

            var screen = TapRow(app, "李老师申请将班级「一班」升班");
            Assert.Contains("SuperEducationOperatePage", screen);
            app.Tap("批准");
            screen = app.Tap("确定");
            Assert.DoesNotContain("李老师申请", screen);
            // Approving the upgrade request moves the class from course 11 to 12.
            Assert.Equal(12, app.State.ClassById(cls.Id).CourseId);
            app.Tap("订阅");
            // The order row is titled with the teacher's name followed by "老师的VIP开通申请", so TapRow
            // matches that full text.
            screen = TapRow(app, "李老师老师的VIP开通申请");
            Assert.Contains("剩余卡数：10", screen);
            app.Tap("批准");
            app.Tap("确定");
            screen = app.Tap("确定");
            Assert.DoesNotContain("VIP开通申请", screen);
            Assert.Equal(1, app.State.BatchOrders.Single().State);
            Assert.True(app.State.FindStudent("13900000002").HasCourse(11));
        }

        [Fact]
        public void DeanAddsATeacherByPhone()
        {
            using var app = new AppSession();
            var teacher = app.State.AddTeacher("13700000003", "pw", "赵老师");
            app.LogIn(Dean, DeanPassword, Classic);
            app.Menu("教务管理");
            app.Tap("addTeacher.png");

            app.Tap("addStudent.png");
            app.Type("请输入老师手机号", "13700000003");
            var screen = app.Tap("search.png");
            Assert.Contains("姓名：赵老师", screen);
            Assert.Contains("老师添加成功！", app.Tap("| 添加"));
            screen = app.Tap("winClose.png");

            Assert.Contains("赵老师", screen);
            // Adding by phone moves the new teacher into the dean's team, so both TeamIds match.
            Assert.Equal(app.State.FindAccount(Dean).TeamId, teacher.TeamId);
        }

        [Fact]
        public void DeanManagesTheTeachingGroup()
        {
            using var app = new AppSession();
            var (teacher, _) = Teacher(app);
            var other = app.State.AddTeacher("13700000003", "pw", "赵老师");
            app.LogIn(Dean, DeanPassword);
            app.Tap("教务管理");
            app.Tap("我的教务组");

            // The state's school name is asserted right after typing, with no save tap in between.
            app.Type("示例学校", "新学校");
            app.Type("输入老师电话添加老师", "13700000003");
            Assert.Equal("新学校", app.State.TeamOf(app.State.FindAccount(Dean)).Name);
            Assert.Contains("确认添加老师", app.Tap("查找"));
            Assert.Contains("添加成功", app.Tap("button: 确认"));
            var screen = app.Tap("button: 确认");
            Assert.Contains("赵老师", screen);
            Assert.Equal(teacher.TeamId, other.TeamId);
            TapRow(app, "李老师");
            // Removing a teacher needs two confirmations and leaves that teacher's TeamId at 0,
            // while the other teacher stays in the group.
            Assert.Contains("是否删除所选老师", app.Tap("tap: 删除"));
            app.Tap("button: 确认");
            screen = app.Tap("button: 确认");

            Assert.DoesNotContain("李老师", screen);
            Assert.Equal(0, teacher.TeamId);
        }

        [Fact]
        public void ADeanWithoutTeachersSetsUpTheGroupOnFirstLanding()
        {
            using var app = new AppSession();
            // No Teacher helper here, so the dean's team has no teachers, and 教务管理 opens the
            // first-landing page instead of the usual one.
            var teacher = app.State.AddTeacher("13700000003", "pw", "赵老师");
            app.LogIn(Dean, DeanPassword);

            Assert.Contains("SuperDeanFirstLandingPage", app.Tap("教务管理"));
            // The greeting shows for 1.5 s before the first step.
            app.WaitFor("输入老师手机号码");
            app.Type("输入老师手机号码", "13700000003");
            // Enter is sent on the line showing the typed number, which triggers the lookup that
            // shows the teacher's name.
            var screen = app.Device.Enter(app.Device.Find("13700000003"));
            Assert.Contains("赵老师", screen);
            screen = app.Tap("确认添加");
            Assert.Contains("我的教务组", screen);
            Assert.Contains("13700000003", screen);
            Assert.Equal(app.State.FindAccount(Dean).TeamId, teacher.TeamId);
            app.Tap("下一步");
            screen = app.Tap("进入首页");

            Assert.DoesNotContain("SuperDeanFirstLandingPage", screen);
            Assert.Contains("nav: SuperMainPage", screen);
        }

        [Fact]
        public void AnAccountActiveNoticeLogsTheTeacherInAgainAsActivated()
        {
            using var app = new AppSession();
            var teacher = app.State.AddTeacher("13700000002", "pw", "李老师");
            app.LogIn("13700000002", "pw");
            app.Tap("联系教务长");
            // The teacher has not joined any team yet, so 联系教务长 opens no chat.
            Assert.Equal("", OpenChat(app));

            app.Tap("super_message_m.png");
            // The dean adds the teacher through the server. The resulting system message has to
            // arrive before 联系教务长 opens a chat with the dean.
            Post(app, Dean, DeanPassword, "teacher/add", ("tid", teacher.Id));
            app.WaitUntil(s => s.Contains("系统消息"));
            app.Back();
            app.Tap("联系教务长");

            Assert.Equal("p2p " + app.State.FindAccount(Dean).Id, OpenChat(app));
        }

        [Fact]
        public void TappedNotificationsOpenTheClassesHomeworkAndTheChat()
        {
            using var app = new AppSession();
            var (teacher, cls) = Teacher(app);
            app.LogIn("13700000002", "pw");

            // Notify simulates tapping a system notification with the given type and the class Id
            // as data. The asserts expect it to open the class's homework status page.
            var screen = app.Device.Notify("notify_type=121", $"notify_data=\"{cls.Id}\"");
            Assert.Contains("SuperCheckHomeworkStatusPage", screen);
            Assert.Contains("一班", screen);
            // The dean's message reaches the teacher's IM while the app is in the background: NIM posts a notification.
            app.Device.Home();
            // Passing account/login as the action returns the dean's login data. Its id and token
            // are then sent with nim/send to message the teacher while the app sits in the
            // background, and tapping the posted notification opens the chat with the dean.
            var dean = Post(app, Dean, DeanPassword, "account/login", ("account", Dean), ("password", DeanPassword), ("role", "4"));
            Post(app, Dean, DeanPassword, "nim/send", ("accid", (string)dean["id"]), ("token", (string)dean["token"]),
                ("session_id", teacher.Id), ("session_type", "0"), ("msg_type", "0"), ("content", "明天见"));
            app.WaitFor("~ notification: 王教务: 明天见");
            Assert.Contains("~ chat: p2p " + dean["id"], app.Device.TapNotification());
        }
    }
}
