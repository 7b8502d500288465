// Stand-in for the app's PHP backend: class/*, student/* and super_class/* (classes, their students, requests to the dean).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Wellavio.Server
{
    public static partial class Api
    {
        /// <summary>StudentInfo as the app reads it; the remark is the asking teacher's (the name while there is none: lists show only the remark), hintable until reminded today.</summary>
        internal static object StudentJson(Call c, Student st, ClassRoom cls) => new
        {
            Id = st.Id,
            Username = st.Phone,
            head_url = Head(st.HeadUrl),
            Post = st.Post,
            Name = st.Name,
            student_remark = c.Me.Remarks.TryGetValue(st.Id, out var r) ? r : st.Name,
            Points = st.Points,
            Score = st.Score,
            school_id = st.SchoolId,
            id_number = st.IdNumber,
            hintable = cls != null && cls.Hints.TryGetValue(st.Id, out var t) && DateTimeOffset.FromUnixTimeSeconds(t).ToLocalTime().Date == DateTime.Today ? 0 : 1,
            pk_state = st.PkState,
        };

        static List<object> ClassStudents(Call c, ClassRoom cls) =>
            cls.StudentIds.Select(c.S.StudentById).Where(x => x != null).Select(x => StudentJson(c, x, cls)).ToList();

        /// <summary>The course after this one: same type, next order.</summary>
        static Course NextCourse(ServerState s, int courseId)
        {
            var cur = s.CourseById(courseId);
            return cur == null ? null : s.Catalog.Courses.FirstOrDefault(x => x.TypeId == cur.TypeId && x.OrderNum == cur.OrderNum + 1);
        }

        /// <summary>Class requests (upgrade 1, transfer 2, delete 3): a dean's own school is changed at once, a teacher's goes to the dean.</summary>
        static Reply RequestForDean(Call c, int opCode, string to = null)
        {
            var classes = c.IntList("cid").Select(c.S.ClassById).ToList();
            if (classes.Count == 0 || classes.Any(x => !CanManage(c, x)))
                return Fail("班级不存在", NotExists);
            if (opCode == 1 && classes.Any(x => NextCourse(c.S, x.CourseId) == null))
                return Fail("当前课程已经达到最高级别", ErrorParam);
            Account target = null;
            if (opCode == 2)
            {
                target = c.S.AccountById(to);
                if (target == null || target.TeamId == 0 || target.TeamId != c.S.AccountById(classes[0].TeacherId)?.TeamId)
                    return Fail("该老师不在本校", ErrorParam);
            }
            c.Changed = true;
            var team = c.S.TeamOf(c.Me);
            if (team != null && team.DeanId == c.Me.Id)
            {
                foreach (var cls in classes)
                    ApplyClassRequest(c.S, new ClassRequest { OpCode = opCode, ClassId = cls.Id, ToId = to });
                return Ok("");
            }
            if (team == null)
                return Fail("您还没有加入学校，无法提交申请", ErrorParam);
            var what = opCode == 1 ? "升班" : opCode == 2 ? "转让给" + target.Name + "老师" : "删除";
            foreach (var cls in classes)
            {
                var id = c.S.NewId();
                c.S.Requests.Add(new ClassRequest
                {
                    Id = id,
                    OpCode = opCode,
                    ClassId = cls.Id,
                    ClassName = cls.Name,
                    FromId = c.Me.Id,
                    ToId = to,
                    TeamId = team.Id,
                    Detail = $"{c.Me.Name}申请将班级「{cls.Name}」{what}",
                    SendTime = ServerState.Now,
                });
                ImNotify(c.S, team.DeanId, ImClassAdmin, id);
            }
            return Ok("");
        }

        static void ApplyClassRequest(ServerState s, ClassRequest r)
        {
            var cls = s.ClassById(r.ClassId);
            if (cls == null)
                return;
            var teachers = new[] { cls.TeacherId, r.ToId };
            switch (r.OpCode)
            {
                case 1:
                    var next = NextCourse(s, cls.CourseId);
                    if (next != null)
                        cls.CourseId = next.Id;
                    break;
                case 2:
                    cls.TeacherId = r.ToId;
                    break;
                case 3:
                    s.Classes.Remove(cls);
                    break;
            }
            // The class's teachers (before and after a transfer) reload their classes.
            foreach (var id in teachers.Distinct())
                ImNotify(s, id, ImClassAdminResult, cls.Id);
        }

        /// <summary>EducationalNews as the app reads it.</summary>
        static object RequestJson(ServerState s, ClassRequest r) => new
        {
            id = r.Id,
            op_code = r.OpCode,
            send_time = r.SendTime,
            message_id = "RequestAdmin" + r.Id,
            news_detail = r.Detail,
            sender_name = s.AccountById(r.FromId)?.Name ?? "",
        };

        /// <summary>Sends each listed student a progress report (kept with the student; class/student_info shows the last).</summary>
        static Reply SendReports(Call c, string field)
        {
            var list = c.List(field).Select(c.S.StudentById).ToList();
            if (list.Count == 0 || list.Any(x => x == null))
                return Fail("学生不存在", NotFound);
            foreach (var st in list)
                st.Reports[c.S.NewId()] = ServerState.Now;
            c.Changed = true;
            return Ok("");
        }

        static void ClassRoutes()
        {
            // op 1: the class; op 2: its students.
            On("class/info", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                return c.Str("op") == "2" ? Ok(ClassStudents(c, cls)) : Ok(ClassJson(c.S, cls));
            });

            On("super_class/student_class", c =>
            {
                var cls = c.S.ClassById(c.Int("class_id"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                return Ok(ClassStudents(c, cls));
            });

            // ope 0: create (cid is the course, data is the new class id); ope 1: rename class id.
            On("class/edit", c =>
            {
                var name = c.Str("name");
                if (name.Length == 0)
                    return Fail("班级名不能为空", ErrorParam);
                if (c.Str("ope") == "1")
                {
                    var cls = c.S.ClassById(c.Int("id"));
                    if (!CanManage(c, cls))
                        return Fail("班级不存在", NotExists);
                    cls.Name = name;
                    c.Changed = true;
                    return Ok("");
                }
                if (c.Me.TeamId == 0)
                    return Fail("需要先由学校负责人激活您的账号才能创建班级", ErrorParam);
                var course = c.Int("cid");
                if (course <= 0)
                    return Fail("请选择课程", ErrorParam);
                var created = c.S.NewClass(c.Me, name, course);
                if (!c.Me.Grants.ContainsKey(course))
                    c.Me.Grants[course] = ServerState.Now;
                c.Changed = true;
                return Ok(created.Id);
            });

            // ope 1: add a student (data 0 added, 1 needs a card for the class's course); ope 0: remove students.
            On("class/man_student", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                if (c.Str("ope") == "1")
                {
                    var st = c.S.StudentById(c.Str("uid"));
                    if (st == null)
                        return Fail("学生不存在", NotFound);
                    if (cls.StudentIds.Contains(st.Id))
                        return Fail("该学生已在班级中", DoneAlready);
                    if (!st.HasCourse(cls.CourseId))
                        return Ok(1);
                    cls.StudentIds.Add(st.Id);
                    c.Changed = true;
                    return Ok(0);
                }
                var ids = c.List("uid");
                if (ids.Count == 0)
                    return Fail("请选择学生", ErrorParam);
                cls.StudentIds.RemoveAll(ids.Contains);
                c.Changed = true;
                return Ok("");
            });

            // The school's teacher-class rows (a teacher without a class has one row with no class);
            // cid (a class) keeps the classes of that class's course, for moving a student.
            On("class/dean_class_list", c =>
            {
                var teachers = c.Me.TeamId == 0 ? new List<Account> { c.Me } : TeamMembers(c.S, c.Me.TeamId);
                var from = c.F.ContainsKey("cid") ? c.S.ClassById(c.Int("cid")) : null;
                var rows = new List<object>();
                foreach (var t in teachers)
                {
                    var classes = c.S.Classes.Where(x => x.TeacherId == t.Id && (from == null || x.CourseId == from.CourseId)).ToList();
                    var role = c.S.IsDean(t) ? 3 : 4;
                    if (classes.Count == 0)
                        rows.Add(new { id = (int?)null, class_id = (int?)null, teacher_id = t.Id, name = t.Name, username = t.Phone, head_url = t.HeadUrl, class_name = "", course_id = (int?)null, points = (int?)null, status = (int?)null, role });
                    foreach (var x in classes)
                        rows.Add(new { id = (int?)x.Id, class_id = (int?)x.Id, teacher_id = t.Id, name = t.Name, username = t.Phone, head_url = t.HeadUrl, class_name = x.Name, course_id = (int?)x.CourseId, points = (int?)x.Points, status = (int?)(x.Stopped ? 1 : 0), role });
                }
                return Ok(rows);
            });

            // Moves a student into class cid out of the other classes of that course in the school.
            On("class/student_transfer", c =>
            {
                var to = c.S.ClassById(c.Int("cid"));
                var st = c.S.StudentById(c.Str("sid"));
                if (to == null || st == null)
                    return Fail("班级或学生不存在", NotExists);
                if (to.StudentIds.Contains(st.Id))
                    return Fail("该学生已在此班级", DoneAlready);
                var teamId = c.Me.TeamId;
                foreach (var x in c.S.Classes.Where(x => x.CourseId == to.CourseId && (x.TeacherId == c.Me.Id || teamId != 0 && c.S.AccountById(x.TeacherId)?.TeamId == teamId)))
                    x.StudentIds.Remove(st.Id);
                to.StudentIds.Add(st.Id);
                c.Changed = true;
                return Ok("");
            });

            On("class/transfer", c => RequestForDean(c, 2, c.Str("to")));
            On("class/upgrade", c => RequestForDean(c, 1));
            On("class/delete", c => RequestForDean(c, 3));

            // op 0: the dean's pending requests (or the one with id); op 1: approve (flag 1) or reject (flag 2).
            On("class/man_request", c =>
            {
                var team = DeanTeam(c);
                if (c.Str("op") == "1")
                {
                    var r = c.S.Requests.FirstOrDefault(x => x.Id == c.Int("id"));
                    if (r == null || team == null || r.TeamId != team.Id)
                        return Fail("申请不存在", NotExists);
                    if (r.Flag != 0)
                        return Fail("该申请已处理", DoneAlready);
                    r.Flag = c.Str("flag") == "1" ? 1 : 2;
                    r.OpTime = ServerState.Now;
                    if (r.Flag == 1)
                        ApplyClassRequest(c.S, r);
                    Notify(c, r.FromId, "教务信息", $"您的申请「{r.Detail}」已{(r.Flag == 1 ? "批准" : "拒绝")}");
                    c.Changed = true;
                    return Ok("");
                }
                if (team == null)
                    return Ok(new List<object>());
                var id = c.Int("id");
                return Ok(c.S.Requests.Where(x => x.TeamId == team.Id && x.Flag == 0 && (id == 0 || x.Id == id)).Select(x => RequestJson(c.S, x)).ToList());
            });

            On("class/hint_student", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                if (!CanManage(c, cls) || !cls.StudentIds.Contains(c.Str("uid")))
                    return Fail("学生不在班级中", NotExists);
                cls.Hints[c.Str("uid")] = ServerState.Now;
                c.Changed = true;
                return Ok("");
            });

            On("class/remark_user", c =>
            {
                if (c.S.StudentById(c.Str("uid")) == null)
                    return Fail("学生不存在", NotFound);
                c.Me.Remarks[c.Str("uid")] = c.Str("name");
                c.Changed = true;
                return Ok("");
            });

            On("class/send_report", c => SendReports(c, "sid"));

            // name, remark, last report id and the report itself as a JSON string.
            On("class/student_info", c =>
            {
                var st = c.S.StudentById(c.Str("sid"));
                if (st == null)
                    return Fail("学生不存在", NotFound);
                var reportId = st.Reports.Count == 0 ? 0 : st.Reports.Keys.Max();
                return Ok(new
                {
                    name = st.Name,
                    remark = c.Me.Remarks.TryGetValue(st.Id, out var r) ? r : "",
                    report_id = reportId,
                    report = JsonConvert.SerializeObject(Report(c.S, st, c.Int("cid"))),
                });
            });

            // Null data when there is no such student.
            On("student/search", c =>
            {
                var st = c.S.FindStudent(c.Str("account"));
                if (st == null)
                    return Ok();
                return Ok(new { statu = "0", id = st.Id, name = st.Name, head_url = st.HeadUrl, gender = st.Gender });
            });

            // Opens the course for the student with a course card: number and password (cid, cpw) or the card's code.
            On("student/recharge", c =>
            {
                var st = c.S.StudentById(c.Str("sid"));
                if (st == null)
                    return Fail("学生不存在", NotFound);
                var course = c.Int("course");
                if (course <= 0)
                    return Fail("请选择课程", ErrorParam);
                var code = c.Str("code");
                var card = code.Length > 0
                    ? c.S.Catalog.Cards.FirstOrDefault(x => !string.IsNullOrEmpty(x.Code) && x.Code == code)
                    : c.S.Catalog.Cards.FirstOrDefault(x => x.No == c.Str("cid") && x.Password == c.Str("cpw"));
                if (card == null)
                    return Fail("卡号或卡密错误", NotExists);
                if (c.S.UsedCards.Contains(card.No))
                    return Fail("该卡已被使用", DoneAlready);
                c.S.UsedCards.Add(card.No);
                OpenCourse(st, course, card.Days);
                c.Changed = true;
                return Ok("");
            });
        }

        internal static void OpenCourse(Student st, int course, int days)
        {
            var from = st.Courses.TryGetValue(course, out var until) && until > ServerState.Now ? until : ServerState.Now;
            st.Courses[course] = from + days * 86400L;
        }

        /// <summary>What a student's report holds (StudentReportData: the app only passes it on).</summary>
        static object Report(ServerState s, Student st, int classId)
        {
            var parts = s.Homework.Where(x => (classId == 0 || x.ClassId == classId) && s.ClassById(x.ClassId)?.StudentIds.Contains(st.Id) == true).ToList();
            return new
            {
                name = st.Name,
                points = st.Points,
                homework_count = parts.Count,
                complete_count = parts.Count(x => x.Results.Any(r => r.StudentId == st.Id)),
                mistake_count = s.Mistakes.Count(x => x.StudentId == st.Id),
            };
        }
    }
}
