// Stand-in for the app's PHP backend: its state (accounts, teams, classes, students, homework, orders, catalogue), kept in state.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Wellavio.Server
{
    /// <summary>
    /// Everything the server knows. Lock the instance while reading or changing it; every handler runs under that lock.
    /// The catalogue (courses, units, resources, goods, cards, seed teams and students) comes from catalog.json in the
    /// data folder at each start; the rest is saved to state.json after each change.
    /// </summary>
    public class ServerState
    {
        internal static readonly JsonSerializerSettings FileSettings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() },
            Formatting = Formatting.Indented,
        };

        public int NextId { get; set; } = 1000;
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Team> Teams { get; set; } = new List<Team>();
        public List<Student> Students { get; set; } = new List<Student>();
        public List<ClassRoom> Classes { get; set; } = new List<ClassRoom>();
        public List<HomeworkPart> Homework { get; set; } = new List<HomeworkPart>();
        public List<Mistake> Mistakes { get; set; } = new List<Mistake>();
        public List<TitleAnswer> Answers { get; set; } = new List<TitleAnswer>();
        public List<Notice> Notices { get; set; } = new List<Notice>();
        public List<ClassRequest> Requests { get; set; } = new List<ClassRequest>();
        public List<CardBatch> SchoolCards { get; set; } = new List<CardBatch>();
        public List<BatchOrder> BatchOrders { get; set; } = new List<BatchOrder>();
        public List<Order> Orders { get; set; } = new List<Order>();
        public List<string> UsedCards { get; set; } = new List<string>();
        public List<JObject> Feedback { get; set; } = new List<JObject>();
        public Dictionary<string, string> Sessions { get; set; } = new Dictionary<string, string>();
        /// <summary>Desktop sign-ins confirmed by scanning (qrcode/scan_qrcode_login): token → account id.</summary>
        public Dictionary<string, string> DesktopLogins { get; set; } = new Dictionary<string, string>();
        /// <summary>What NIM's cloud holds for each account until its device fetches it (nim/pull): notifications and messages.</summary>
        public Dictionary<string, List<JObject>> ImQueues { get; set; } = new Dictionary<string, List<JObject>>();

        /// <summary>SMS codes by phone number (not saved); send_msg prints them on the console.</summary>
        [JsonIgnore] public Dictionary<string, string> SmsCodes { get; } = new Dictionary<string, string>();
        /// <summary>Phone numbers whose SMS code was checked (not saved).</summary>
        [JsonIgnore] public HashSet<string> VerifiedPhones { get; } = new HashSet<string>();
        [JsonIgnore] public Catalog Catalog { get; set; } = new Catalog();
        [JsonIgnore] public string DataDir { get; private set; }
        [JsonIgnore] public string FilesDir => Path.Combine(DataDir, "files");

        public static ServerState Load(string dataDir)
        {
            Directory.CreateDirectory(dataDir);
            var statePath = Path.Combine(dataDir, "state.json");
            var state = File.Exists(statePath)
                ? JsonConvert.DeserializeObject<ServerState>(File.ReadAllText(statePath), FileSettings)
                : new ServerState();
            state.DataDir = dataDir;
            Directory.CreateDirectory(state.FilesDir);
            var catalogPath = Path.Combine(dataDir, "catalog.json");
            if (File.Exists(catalogPath))
                state.Catalog = JsonConvert.DeserializeObject<Catalog>(File.ReadAllText(catalogPath), FileSettings) ?? new Catalog();
            state.Seed();
            state.Save();
            return state;
        }

        public void Save()
        {
            lock (this)
            {
                var path = Path.Combine(DataDir, "state.json");
                File.WriteAllText(path + ".tmp", JsonConvert.SerializeObject(this, FileSettings));
                File.Move(path + ".tmp", path, true);
            }
        }

        /// <summary>Adds the catalogue's teams (with their deans and school cards) and students whose phone is new.</summary>
        void Seed()
        {
            foreach (var t in Catalog.Teams)
            {
                if (t.Dean == null || FindAccount(t.Dean.Phone) != null)
                    continue;
                var dean = NewTeacher(t.Dean.Phone, t.Dean.Password, t.Dean.Name, true, t.Name);
                foreach (var c in t.Cards)
                    SchoolCards.Add(new CardBatch { OrderId = NewId().ToString(), TeamId = dean.TeamId, GoodsCode = c.GoodsCode, Total = c.Num, CreateTime = Now });
            }
            foreach (var s in Catalog.Students.Where(x => FindStudent(x.Phone) == null))
            {
                var st = NewStudent(s.Phone, s.Name, s.HeadUrl, s.Gender);
                foreach (var c in s.Courses)
                    st.Courses[c] = Now + 365 * 86400;
            }
        }

        internal static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        internal int NewId() => ++NextId;

        #region Arrange (used by the app's tests to set the scene)

        /// <summary>Adds a teacher account. A dean gets a new team of their own (activated); a plain teacher has none until a dean adds them.</summary>
        public Account AddTeacher(string phone, string password, string name, bool dean = false, string teamName = null)
        {
            lock (this)
            {
                var a = NewTeacher(phone, password, name, dean, teamName);
                Save();
                return a;
            }
        }

        internal Account NewTeacher(string phone, string password, string name, bool dean, string teamName)
        {
            var a = new Account { Id = NewId().ToString(), Phone = phone, Password = password, Name = name, CreateTime = Now };
            Accounts.Add(a);
            if (dean)
            {
                var team = new Team { Id = NewId(), Name = teamName ?? name + "的学校", DeanId = a.Id };
                Teams.Add(team);
                a.TeamId = team.Id;
            }
            return a;
        }

        /// <summary>Puts a teacher in a dean's team (what teacher/add does), which activates the account.</summary>
        public void JoinTeam(Account teacher, Account dean)
        {
            lock (this)
            {
                teacher.TeamId = dean.TeamId;
                Save();
            }
        }

        /// <summary>Adds a student (students come from the student app, which is not here). Courses are open for a year.</summary>
        public Student AddStudent(string phone, string name, params int[] courses)
        {
            lock (this)
            {
                var s = NewStudent(phone, name, "", "");
                foreach (var c in courses)
                    s.Courses[c] = Now + 365 * 86400;
                Save();
                return s;
            }
        }

        internal Student NewStudent(string phone, string name, string headUrl, string gender)
        {
            var s = new Student { Id = NewId().ToString(), Phone = phone, Name = name, HeadUrl = headUrl ?? "", Gender = gender ?? "" };
            Students.Add(s);
            return s;
        }

        /// <summary>Adds a class of a teacher with the given students in it.</summary>
        public ClassRoom AddClass(Account teacher, string name, int courseId, params Student[] students)
        {
            lock (this)
            {
                var c = NewClass(teacher, name, courseId);
                c.StudentIds.AddRange(students.Select(x => x.Id));
                Save();
                return c;
            }
        }

        #endregion

        internal ClassRoom NewClass(Account teacher, string name, int courseId)
        {
            var c = new ClassRoom { Id = NewId(), Name = name, CourseId = courseId, TeacherId = teacher.Id, CreateTime = Now };
            c.ImId = "team" + c.Id;
            Classes.Add(c);
            return c;
        }

        public Account FindAccount(string phone) => Accounts.FirstOrDefault(x => x.Phone == phone);
        public Account AccountById(string id) => Accounts.FirstOrDefault(x => x.Id == id);
        public Student FindStudent(string phone) => Students.FirstOrDefault(x => x.Phone == phone);
        public Student StudentById(string id) => Students.FirstOrDefault(x => x.Id == id);
        public ClassRoom ClassById(int id) => Classes.FirstOrDefault(x => x.Id == id);
        public Team TeamOf(Account a) => a == null ? null : Teams.FirstOrDefault(x => x.Id == a.TeamId);
        public bool IsDean(Account a) => Teams.Any(x => x.DeanId == a.Id);
        public Course CourseById(int id) => Catalog.Courses.FirstOrDefault(x => x.Id == id);
        public Unit UnitById(int id) => Catalog.Units.FirstOrDefault(x => x.Id == id);
        public Goods GoodsByCode(string code) => Catalog.Goods.FirstOrDefault(x => x.Code == code);
    }

    public class Account
    {
        public string Id { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string HeadUrl { get; set; } = "";
        public string Sex { get; set; } = "";
        public string IdNumber { get; set; } = "";
        /// <summary>The IM token handed out at login.</summary>
        public string Token { get; set; }
        /// <summary>The one-time pass common/start_app_param hands out for account/external_login.</summary>
        public string AppPass { get; set; }
        public int TeamId { get; set; }
        public int Points { get; set; }
        public long CreateTime { get; set; }
        public long LastLoginTime { get; set; }
        /// <summary>Remark names the teacher gave students, by student id.</summary>
        public Dictionary<string, string> Remarks { get; set; } = new Dictionary<string, string>();
        /// <summary>Courses granted to the teacher (course id → grant time).</summary>
        public Dictionary<int, long> Grants { get; set; } = new Dictionary<int, long>();
        /// <summary>Units the teacher has done as a student would (teacher_submit).</summary>
        public List<int> DoneUnits { get; set; } = new List<int>();
        /// <summary>Pre-unit checks (homework/teacher_submit_pre_unit): unit id → [done, total].</summary>
        public Dictionary<int, int[]> PreUnits { get; set; } = new Dictionary<int, int[]>();
        /// <summary>Medals (medal id → level 1..3).</summary>
        public Dictionary<string, int> Medals { get; set; } = new Dictionary<string, int>();
    }

    public class Team
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string DeanId { get; set; }
    }

    public class Student
    {
        public string Id { get; set; }
        public string Phone { get; set; }
        public string Name { get; set; }
        public string HeadUrl { get; set; } = "";
        public string Gender { get; set; } = "";
        public string Post { get; set; } = "";
        public int Points { get; set; }
        public int Score { get; set; }
        public int SchoolId { get; set; }
        public string IdNumber { get; set; } = "";
        public int PkState { get; set; }
        /// <summary>Open courses (course id → open until, unix seconds).</summary>
        public Dictionary<int, long> Courses { get; set; } = new Dictionary<int, long>();
        /// <summary>Reports sent to the student (report id → time).</summary>
        public Dictionary<int, long> Reports { get; set; } = new Dictionary<int, long>();

        public bool HasCourse(int courseId) => Courses.TryGetValue(courseId, out var until) && until > ServerState.Now;
    }

    public class ClassRoom
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CourseId { get; set; }
        public string TeacherId { get; set; }
        public string ImId { get; set; }
        public bool Stopped { get; set; }
        public long Points { get; set; }
        public long CreateTime { get; set; }
        public List<string> StudentIds { get; set; } = new List<string>();
        /// <summary>Mistakes the teacher has gone through with the class (super_homework/set_mistake_view).</summary>
        public int MistakeViews { get; set; }
        /// <summary>Last reminder (class/hint_student) by student id.</summary>
        public Dictionary<string, long> Hints { get; set; } = new Dictionary<string, long>();
    }

    /// <summary>One homework item sent to one class (homework/send_homework); PartsId is shared by the classes of one item.</summary>
    public class HomeworkPart
    {
        public int Id { get; set; }
        public int SendId { get; set; }
        public int PartsId { get; set; }
        public int ClassId { get; set; }
        public string TeacherId { get; set; }
        public int Type { get; set; }
        public int CourseId { get; set; }
        public int UnitId { get; set; }
        public int ClassHour { get; set; }
        public int IsCustom { get; set; }
        public int TitleCount { get; set; }
        public double TotalScore { get; set; }
        public string Name { get; set; } = "";
        public long SendTime { get; set; }
        public List<JToken> Data { get; set; } = new List<JToken>();
        /// <summary>Students' results (they come from the student app; tests arrange them).</summary>
        public List<HomeworkResult> Results { get; set; } = new List<HomeworkResult>();
    }

    public class HomeworkResult
    {
        public string StudentId { get; set; }
        public long CompleteTime { get; set; }
        public int CorrectNum { get; set; }
        public int TitleNum { get; set; }
        public int UsedTime { get; set; }
    }

    /// <summary>A student's mistake (type 1 workbook, 2 word); they come from students' homework, tests arrange them.</summary>
    public class Mistake
    {
        public int Id { get; set; }
        public int Type { get; set; } = 1;
        public int CourseId { get; set; }
        public int UnitId { get; set; }
        public int ModuleId { get; set; }
        public string StudentId { get; set; }
        public int ClassId { get; set; }
        public int TitleId { get; set; }
        public int SubtitleId { get; set; }
        public int WordId { get; set; }
        public double ErrorRate { get; set; }
        public bool Marked { get; set; }
        /// <summary>Super mistakes: 1 history, 0 current; error type 1..3.</summary>
        public int History { get; set; }
        public int ErrorType { get; set; } = 1;
        public long CreateTime { get; set; }
    }

    /// <summary>A title the teacher explained to a class group (homework/title_answer) and the comments on it.</summary>
    public class TitleAnswer
    {
        public int Id { get; set; }
        public int ClassId { get; set; }
        public string SubtitleId { get; set; }
        public string TeacherId { get; set; }
        public long Time { get; set; }
        public List<string> Comments { get; set; } = new List<string>();
    }

    /// <summary>A system notice (common/message): to one account, or to all when ToUser is empty.</summary>
    public class Notice
    {
        public int Id { get; set; }
        public string Title { get; set; } = "";
        public string Content { get; set; } = "";
        public int Type { get; set; }
        public string FromUser { get; set; } = "";
        public string ToUser { get; set; } = "";
        public long SendTime { get; set; }
    }

    /// <summary>A request for the dean (class/man_request): OpCode 1 upgrade, 2 transfer, 3 delete. Flag 0 pending, 1 approved, 2 rejected.</summary>
    public class ClassRequest
    {
        public int Id { get; set; }
        public int OpCode { get; set; }
        public int ClassId { get; set; }
        public string ClassName { get; set; }
        public string FromId { get; set; }
        public string ToId { get; set; }
        public int TeamId { get; set; }
        public string Detail { get; set; }
        public int Flag { get; set; }
        public long SendTime { get; set; }
        public long OpTime { get; set; }
    }

    /// <summary>School cards a team bought (batch_vip): Uses lists who got one.</summary>
    public class CardBatch
    {
        public string OrderId { get; set; }
        public int TeamId { get; set; }
        public string GoodsCode { get; set; }
        public int Total { get; set; }
        public long CreateTime { get; set; }
        public List<CardUse> Uses { get; set; } = new List<CardUse>();
    }

    public class CardUse
    {
        public string StudentId { get; set; }
        public int ClassId { get; set; }
        public string TeacherId { get; set; }
        public string DeanId { get; set; }
        public long Time { get; set; }
    }

    /// <summary>A teacher's request that the school pay with its cards (one-key batch order). State 0 waiting, 1 done, 2 cancelled.</summary>
    public class BatchOrder
    {
        public string Id { get; set; }
        public int TeamId { get; set; }
        public string TeacherId { get; set; }
        public int ClassId { get; set; }
        public string GoodsCode { get; set; }
        public List<string> StudentIds { get; set; } = new List<string>();
        public int State { get; set; }
        public long CreateTime { get; set; }
        public long OpTime { get; set; }
    }

    /// <summary>A purchase order (purchase/*_batch_order). Nothing pays it here: it stays unpaid.</summary>
    public class Order
    {
        public string Id { get; set; }
        public string TeacherId { get; set; }
        public string Platform { get; set; }
        public JToken Items { get; set; }
        public int Amount { get; set; }
        public string State { get; set; } = "unpaid";
        public long CreateTime { get; set; }
    }

    /// <summary>What the app cannot create itself; read from catalog.json (snake_case keys) at each start.</summary>
    public class Catalog
    {
        public double SuperCourseVer { get; set; }
        public double TrialCourseVer { get; set; }
        public List<Course> Courses { get; set; } = new List<Course>();
        public List<Unit> Units { get; set; } = new List<Unit>();
        public List<WorkbookRes> Workbooks { get; set; } = new List<WorkbookRes>();
        public List<EbookRes> Ebooks { get; set; } = new List<EbookRes>();
        public List<CdRes> Cds { get; set; } = new List<CdRes>();
        public List<PreviewRes> Previews { get; set; } = new List<PreviewRes>();
        public List<CourseFile> CourseFiles { get; set; } = new List<CourseFile>();
        public List<TalkieItem> Talkie { get; set; } = new List<TalkieItem>();
        public List<SuperTitle> SuperTitles { get; set; } = new List<SuperTitle>();
        public List<QrCode> Qrcodes { get; set; } = new List<QrCode>();
        public List<Goods> Goods { get; set; } = new List<Goods>();
        public List<Card> Cards { get; set; } = new List<Card>();
        public List<SeedTeam> Teams { get; set; } = new List<SeedTeam>();
        public List<SeedStudent> Students { get; set; } = new List<SeedStudent>();
    }

    public class Course
    {
        public int Id { get; set; }
        public string CourseName { get; set; } = "";
        public string SubFlag { get; set; } = "";
        public int TypeId { get; set; }
        public int OrderNum { get; set; }
        public string ReName { get; set; } = "";
        public string Code { get; set; } = "";
    }

    public class Unit
    {
        public int Id { get; set; }
        public int CourseId { get; set; }
        public string UnitName { get; set; } = "";
        public int OrderNum { get; set; }
        public int ModuleId { get; set; }
        public string ModuleName { get; set; } = "";
        public int HasPreview { get; set; }
        public int HasCd { get; set; }
        public int HasTalkie { get; set; }
        public int HasWorkbook { get; set; } = 1;
        public int HasDict { get; set; } = 1;
        public int HasEbook { get; set; } = 1;
        public int IsCanSendHomework { get; set; } = 1;
    }

    public class WorkbookRes { public int UnitId { get; set; } public int CourseId { get; set; } public int FileVer { get; set; } public int TitleVer { get; set; } public string ResFile { get; set; } }
    public class EbookRes { public int UnitId { get; set; } public int CourseId { get; set; } public string ConfigFile { get; set; } public int Version { get; set; } public string ResFile { get; set; } }
    public class CdRes { public int UnitId { get; set; } public int CourseId { get; set; } public int HasBook { get; set; } public int HasWorkbook { get; set; } public string ConfigFile { get; set; } public int Version { get; set; } public string ResFile { get; set; } }
    public class PreviewRes { public int CourseId { get; set; } public int TitleVer { get; set; } public int FileVer { get; set; } public string ResFile { get; set; } }
    /// <summary>A whole book of a course: type 1 workbook, 2 e-book, 4 CD; Name is the local file name.</summary>
    public class CourseFile { public int CourseId { get; set; } public int Type { get; set; } public string Name { get; set; } public string ResFile { get; set; } }

    /// <summary>One title of a listening/speaking ("talkie") model; a unit's models are its talkie homework.</summary>
    public class TalkieItem
    {
        public int Id { get; set; }
        public int ModelId { get; set; }
        public int UnitId { get; set; }
        public int TitleId { get; set; }
        public int DisplayType { get; set; }
        public int Form { get; set; }
        public string Content { get; set; } = "";
        public string Description { get; set; } = "";
        public string TitleType { get; set; } = "";
        public int Prop1 { get; set; }
        public int Prop2 { get; set; }
    }

    /// <summary>A super-course homework title: unit, module, SuperCourseType and group book.</summary>
    public class SuperTitle { public int Id { get; set; } public int UnitId { get; set; } public int ModuleId { get; set; } public int Type { get; set; } public int DayOfWeek { get; set; } public string Book { get; set; } = ""; }

    /// <summary>Courseware QR code: the scanned text and what it opens.</summary>
    public class QrCode
    {
        public string Text { get; set; }
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public int CourseId { get; set; }
        public int UnitId { get; set; }
        public List<QrVideo> Videos { get; set; } = new List<QrVideo>();
        public List<QrContent> Contents { get; set; } = new List<QrContent>();
    }

    public class QrVideo { public string VideoId { get; set; } public string Name { get; set; } }
    public class QrContent { public int ContentType { get; set; } public string Content { get; set; } public string Note { get; set; } }

    /// <summary>Goods: ValidTime in days; Price in hundredths; a student who gets it has CourseId open for ValidTime days.</summary>
    public class Goods { public int Id { get; set; } public string Code { get; set; } public string Name { get; set; } public int ValidTime { get; set; } public int Price { get; set; } public int CourseId { get; set; } }

    /// <summary>A course card (student/recharge): number and password, or the code its QR holds.</summary>
    public class Card { public string No { get; set; } public string Password { get; set; } public string Code { get; set; } public int Days { get; set; } = 365; }

    public class SeedTeam { public string Name { get; set; } public SeedAccount Dean { get; set; } public List<SeedCards> Cards { get; set; } = new List<SeedCards>(); }
    public class SeedAccount { public string Phone { get; set; } public string Password { get; set; } public string Name { get; set; } }
    public class SeedCards { public string GoodsCode { get; set; } public int Num { get; set; } }
    /// <summary>A student; Courses are opened for a year.</summary>
    public class SeedStudent { public string Phone { get; set; } public string Name { get; set; } public string HeadUrl { get; set; } = ""; public string Gender { get; set; } = ""; public List<int> Courses { get; set; } = new List<int>(); }
}
