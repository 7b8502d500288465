// Stand-in for the app's PHP backend: teacher/* (own info, classes, dean, granted courses, the dean's team of teachers).
using System.Collections.Generic;
using System.Linq;

namespace Wellavio.Server
{
    public static partial class Api
    {
        /// <summary>TeacherInfo as the app reads it.</summary>
        internal static object TeacherJson(ServerState s, Account a) => new
        {
            Id = a.Id,
            username = a.Phone,
            head_url = Head(a.HeadUrl),
            Role = s.IsDean(a) ? "教务长" : "老师",
            Name = a.Name,
            school_name = s.TeamOf(a)?.Name ?? "",
            id_number = a.IdNumber,
            Points = a.Points + (int)s.Classes.Where(x => x.TeacherId == a.Id).Sum(x => x.Points),
        };

        /// <summary>ClassDetail as the app reads it; Ranking is the place by points among the classes of the same school (or teacher).</summary>
        internal static object ClassJson(ServerState s, ClassRoom c)
        {
            var owner = s.AccountById(c.TeacherId);
            var peers = owner != null && owner.TeamId != 0
                ? s.Classes.Where(x => s.AccountById(x.TeacherId)?.TeamId == owner.TeamId)
                : s.Classes.Where(x => x.TeacherId == c.TeacherId);
            return new
            {
                Id = c.Id,
                teacher_id = c.TeacherId,
                school_name = s.TeamOf(owner)?.Name ?? "",
                class_name = c.Name,
                nums = c.StudentIds.Count,
                is_stop = c.Stopped ? 1 : 0,
                im_id = c.ImId,
                Points = c.Points,
                Ranking = peers.Count(x => x.Points > c.Points) + 1,
                course_id = c.CourseId,
            };
        }

        static void TeacherRoutes()
        {
            On("teacher/is_admin", c => Ok(c.S.IsDean(c.Me) ? 1 : 0));

            On("teacher/info", c =>
            {
                if (c.Str("ope") == "1")
                {
                    var name = c.Str("name");
                    if (name.Length == 0)
                        return Fail("姓名不能为空", ErrorParam);
                    c.Me.Name = name;
                    c.Changed = true;
                    return Ok("");
                }
                return Ok(TeacherJson(c.S, c.Me));
            });

            // The teacher's classes; cid (a course id) keeps only the classes of that course.
            On("teacher/class_list", c =>
            {
                var course = c.Int("cid");
                var list = c.S.Classes.Where(x => x.TeacherId == c.Me.Id && (course == 0 || x.CourseId == course));
                return Ok(list.Select(x => ClassJson(c.S, x)).ToList());
            });

            On("teacher/class_list_detail", c => Ok(c.S.Classes.Where(x => x.TeacherId == c.Me.Id).Select(x => new
            {
                class_id = x.Id.ToString(),
                class_name = x.Name,
                im_id = x.ImId,
                course_id = x.CourseId.ToString(),
                student_list = x.StudentIds.Count == 0 ? null : x.StudentIds.Select(c.S.StudentById).Where(st => st != null).Select(st => new
                {
                    id = st.Id,
                    username = st.Phone,
                    head_url = st.HeadUrl,
                    // The roster shows only this: the student's name until the teacher gives a remark.
                    student_remark = c.Me.Remarks.TryGetValue(st.Id, out var r) ? r : st.Name,
                }).ToList(),
            }).ToList()));

            // The dean of the teacher's school; empty when the teacher has none.
            On("teacher/dean_id", c =>
            {
                var team = c.S.TeamOf(c.Me);
                var dean = team == null ? null : c.S.AccountById(team.DeanId);
                return dean == null ? Ok("") : Ok(new { id = dean.Id, name = dean.Name });
            });

            On("teacher/granted_course", c => c.Me.Grants.Count == 0
                ? Ok("")
                : Ok(c.Me.Grants.Select(g => new { user_id = c.Me.Id, course_id = g.Key, Time = (int)g.Value }).ToList()));

            // op 0: the school and its teachers; op 1: rename the school (dean); op 2: the school alone.
            On("teacher/man_team", c =>
            {
                var team = c.S.TeamOf(c.Me);
                if (team == null)
                    return Fail("您还没有加入学校", NotExists);
                switch (c.Str("op"))
                {
                    case "1":
                        if (team.DeanId != c.Me.Id)
                            return Fail("只有教务长可以修改学校名称", ErrorParam);
                        if (c.Str("name").Length == 0)
                            return Fail("名称不能为空", ErrorParam);
                        team.Name = c.Str("name");
                        c.Changed = true;
                        return Ok("");
                    case "2":
                        return Ok(new { team_id = team.Id, team_name = team.Name });
                    default:
                        return Ok(new
                        {
                            team = new { team_id = team.Id, team_name = team.Name },
                            list = TeamMembers(c.S, team.Id).Where(x => x.Id != team.DeanId).Select(x => TeacherJson(c.S, x)).ToList(),
                        });
                }
            });

            On("teacher/search", c =>
            {
                var a = c.S.FindAccount(c.Str("account"));
                if (a == null)
                    return Fail("该老师不存在", NotFound);
                return Ok(new
                {
                    statu = a.TeamId == 0 ? "0" : "1",
                    id = a.Id,
                    name = a.Name,
                    head_url = a.HeadUrl,
                    type = c.S.IsDean(a) ? "3" : "4",
                    sex = a.Sex,
                });
            });

            On("teacher/add", c =>
            {
                var team = DeanTeam(c);
                if (team == null)
                    return Fail("只有教务长可以添加老师", ErrorParam);
                var a = c.S.AccountById(c.Str("tid"));
                if (a == null)
                    return Fail("该老师不存在", NotFound);
                if (a.TeamId == team.Id)
                    return Fail("该老师已在本校", DoneAlready);
                if (a.TeamId != 0)
                    return Fail("该老师已加入其他学校", DoneAlready);
                a.TeamId = team.Id;
                Notify(c, a.Id, "教务信息", $"您已加入{team.Name}，账号已激活");
                ImNotify(c.S, a.Id, ImAccountActive, a.Id);
                c.Changed = true;
                return Ok("");
            });

            On("teacher/remove", c =>
            {
                var team = DeanTeam(c);
                if (team == null)
                    return Fail("只有教务长可以移除老师", ErrorParam);
                var list = c.List("tid").Select(c.S.AccountById).ToList();
                if (list.Any(x => x == null || x.TeamId != team.Id || x.Id == team.DeanId))
                    return Fail("不能移除该老师", ErrorParam);
                foreach (var a in list)
                {
                    a.TeamId = 0;
                    Notify(c, a.Id, "教务信息", $"您已被移出{team.Name}");
                    ImNotify(c.S, a.Id, ImAccountStop, a.Id);
                }
                c.Changed = true;
                return Ok("");
            });

            // The other teachers of the school (to hand a class over to).
            On("teacher/team_teacher_list", c => Ok(TeamMembers(c.S, c.Me.TeamId).Where(x => x.Id != c.Me.Id).Select(x => TeacherJson(c.S, x)).ToList()));
        }
    }
}
