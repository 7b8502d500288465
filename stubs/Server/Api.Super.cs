// Stand-in for the app's PHP backend: super_homework/* (weekly plans, group books, mistakes and reports of the super courses).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Wellavio.Server
{
    public static partial class Api
    {
        static readonly int[] SuperCourseTypes = { 0, 1, 2, 3, 5, 7, 8 };

        static DateTime LocalDay(long t) => DateTimeOffset.FromUnixTimeSeconds(t).ToLocalTime().Date;

        static long UnixOf(DateTime localDay) => new DateTimeOffset(localDay).ToUnixTimeSeconds();

        /// <summary>Share (0..100) of a student's (or a class's) results that are right, over the given parts.</summary>
        static int CorrectAve(IEnumerable<HomeworkPart> parts, Func<HomeworkResult, bool> who)
        {
            var rs = parts.SelectMany(p => p.Results).Where(r => who(r) && r.TitleNum > 0).ToList();
            return rs.Count == 0 ? 0 : (int)Math.Round(rs.Average(r => 100.0 * r.CorrectNum / r.TitleNum));
        }

        static void SuperRoutes()
        {
            // Every unit of the course → every SuperCourseType → its group books (from the catalogue's super titles);
            // a type the catalogue names none for has the unit's own work, so each type has at least one.
            On("super_homework/get_homework_suite", c =>
            {
                var course = c.Int("course_id");
                var suite = new Dictionary<string, Dictionary<string, List<object>>>();
                foreach (var u in c.S.Catalog.Units.Where(x => x.CourseId == course))
                    suite[u.Id.ToString()] = SuperCourseTypes.ToDictionary(t => t.ToString(), t => c.S.Catalog.SuperTitles
                        .Where(x => x.UnitId == u.Id && x.Type == t).GroupBy(x => x.Book)
                        .Select((g, i) => (object)new { id = g.First().Id, name = g.Key, order_num = i + 1 })
                        .DefaultIfEmpty(new { id = u.Id, name = u.UnitName, order_num = 1 }).ToList());
                return Ok(suite);
            });

            // The class's units and the unit homework was last sent for (before any, the first unit: the page's rows read one).
            On("super_homework/get_unit_by_send_log", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                var last = c.S.Homework.Where(x => x.ClassId == cls.Id && x.UnitId != 0 && x.CourseId == cls.CourseId).OrderByDescending(x => x.SendTime).ThenByDescending(x => x.Id).FirstOrDefault();
                var units = c.S.Catalog.Units.Where(x => x.CourseId == cls.CourseId).OrderBy(x => x.OrderNum).ToList();
                return Ok(new
                {
                    uid = last?.UnitId ?? units.FirstOrDefault()?.Id ?? 0,
                    unit_list = units.Select(x => new { id = x.Id, unit_name = x.UnitName, module_id = x.ModuleId, module_name = x.ModuleName }).ToList(),
                });
            });

            // The week's plan of a unit: the homework sent for it, by day, from the first day it was sent; completion over the class or student_ids.
            On("super_homework/class_week_complete", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                var parts = c.S.Homework.Where(x => x.ClassId == cls.Id && x.UnitId == c.Int("uid")).OrderBy(x => x.SendTime).ToList();
                if (parts.Count == 0)
                    return Fail("本单元还没有布置作业", NotExists);
                var only = c.List("student_ids");
                var who = only.Count > 0 ? only : cls.StudentIds;
                return Ok(new
                {
                    first_day = UnixOf(LocalDay(parts[0].SendTime)),
                    homework = parts.GroupBy(x => x.PartsId).Select(g => g.First()).Select(p => new
                    {
                        id = p.PartsId,
                        day_of_week = (int)LocalDay(p.SendTime).DayOfWeek,
                        course_type = p.Type,
                        completion_rate = (who.Count == 0 ? 0 : (int)Math.Round(100.0 * p.Results.Count(r => who.Contains(r.StudentId)) / who.Count)) + "%",
                        is_custom = p.IsCustom,
                    }).ToList(),
                });
            });

            // The titles of a unit (and module) that the teacher's students got wrong.
            On("super_homework/get_homework_titles", c =>
            {
                var uid = c.Int("uid");
                var mid = c.Int("mid");
                var mine = c.S.Classes.Where(x => CanManage(c, x)).Select(x => x.Id).ToHashSet();
                return Ok(c.S.Mistakes.Where(x => x.Type == 1 && x.UnitId == uid && (mid == 0 || x.ModuleId == mid) && mine.Contains(x.ClassId))
                    .Select(x => x.TitleId).Distinct().Select(x => new { id = x }).ToList());
            });

            // Last week and the week before: reading (no reading records here, so 0) and workbook correctness of the student and their class.
            On("super_homework/get_last_week_compare_report", c =>
            {
                var st = c.S.StudentById(c.Str("student_id"));
                if (st == null)
                    return Fail("学生不存在", NotFound);
                var since = UnixOf(DateTime.Today.AddDays(-7));
                var classIds = c.S.Classes.Where(x => x.StudentIds.Contains(st.Id)).Select(x => x.Id).ToHashSet();
                var parts = c.S.Homework.Where(x => classIds.Contains(x.ClassId) && x.SendTime >= since).ToList();
                var zero = new { book_ave = 0, word_ave = 0 };
                var week = new { student_info = zero, class_info = zero, country_info = zero };
                object Workbook(Func<HomeworkResult, bool> who, int people) => new
                {
                    total_correct_rate = CorrectAve(parts, who) + "%",
                    wordgramma_correct_ave = CorrectAve(parts.Where(x => x.Type == 0 || x.Type == 2), who),
                    dictation_correct_ave = CorrectAve(parts.Where(x => x.Type == 1), who),
                    reading_correct_ave = CorrectAve(parts.Where(x => x.Type == 5), who),
                    total_correct_ave = CorrectAve(parts, who),
                    total_finish = parts.Count == 0 ? 0 : (int)Math.Round(100.0 * parts.Sum(p => p.Results.Count(who)) / (parts.Count * Math.Max(1, people))),
                };
                var classmates = c.S.Classes.Where(x => classIds.Contains(x.Id)).SelectMany(x => x.StudentIds).Distinct().Count();
                return Ok(new
                {
                    reading = new { last_week = week, before_last_week = week },
                    workbook = new
                    {
                        student_info = Workbook(r => r.StudentId == st.Id, 1),
                        class_info = Workbook(r => true, classmates),
                    },
                    mistake_num = c.S.Mistakes.Count(x => x.StudentId == st.Id && x.History == 0),
                });
            });

            On("super_homework/teacher_send_report", c => SendReports(c, "student_ids"));

            // A student's mistakes (mistake_type 1 history, 0 current) grouped by module, unit and error type.
            On("super_homework/get_mistake_by_student", c =>
            {
                var sid = c.Str("student_id");
                var history = c.Int("mistake_type");
                return Ok(c.S.Mistakes.Where(x => x.StudentId == sid && x.History == history && x.Type == 1)
                    .GroupBy(x => (x.ModuleId, x.UnitId, x.ErrorType))
                    .Select(g => new
                    {
                        module_id = g.Key.ModuleId,
                        module_name = c.S.UnitById(g.Key.UnitId)?.ModuleName ?? "",
                        unit_id = g.Key.UnitId,
                        unit_name = c.S.UnitById(g.Key.UnitId)?.UnitName ?? "",
                        error_type = g.Key.ErrorType,
                        title_count = g.Select(x => x.TitleId).Distinct().Count(),
                        data = g.Select(x => new { subtitle_id = x.SubtitleId }).ToList(),
                    }).ToList());
            });

            On("super_homework/set_mistake_view", c =>
            {
                var cls = c.S.ClassById(c.Int("class_id"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                cls.MistakeViews += c.Int("num");
                c.Changed = true;
                return Ok("");
            });

            // The class's workbook mistakes, one row per title with who got it wrong (cnum of tnum students); student_ids narrows to some students.
            On("super_homework/get_mistake_by_class", c =>
            {
                var cls = c.S.ClassById(c.Int("class_id"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                var only = c.List("student_ids");
                var students = only.Count > 0 ? only : cls.StudentIds;
                return Ok(c.S.Mistakes.Where(x => x.Type == 1 && x.ClassId == cls.Id && x.History == 0 && students.Contains(x.StudentId))
                    .GroupBy(x => (x.TitleId, x.SubtitleId))
                    .Select(g =>
                    {
                        var m = g.First();
                        var who = g.Select(x => x.StudentId).Distinct().ToList();
                        return new
                        {
                            Id = m.Id,
                            course_id = m.CourseId,
                            unit_id = m.UnitId,
                            class_id = cls.Id,
                            marked = g.All(x => x.Marked) ? 1 : 0,
                            create_time = (int)m.CreateTime,
                            title_id = m.TitleId,
                            subtitle_id = m.SubtitleId,
                            error_rate = Math.Round((double)who.Count / Math.Max(1, students.Count), 2),
                            cnum = who.Count,
                            tnum = students.Count,
                            data = who.Select(c.S.StudentById).Where(x => x != null).Select(x => StudentJson(c, x, cls)).ToList(),
                        };
                    }).ToList());
            });

            // A teacher's classes with today's completion: data "完成率 n%" (100 means all done), state 1 when homework was sent today.
            On("super_homework/get_class_day_complete2", c =>
            {
                var teacher = c.S.AccountById(c.Str("teacher_id"));
                if (teacher == null)
                    return Fail("老师不存在", NotFound);
                return Ok(c.S.Classes.Where(x => x.TeacherId == teacher.Id && CanManage(c, x)).Select(cls =>
                {
                    var today = c.S.Homework.Where(x => x.ClassId == cls.Id && LocalDay(x.SendTime) == DateTime.Today).ToList();
                    var done = today.Count == 0 || cls.StudentIds.Count == 0 ? 0
                        : (int)Math.Round(100.0 * today.Sum(p => p.Results.Count) / (today.Count * cls.StudentIds.Count));
                    var j = Newtonsoft.Json.Linq.JObject.FromObject(ClassJson(c.S, cls));
                    j["data"] = $"完成率 {done}%";
                    j["state"] = today.Count > 0 ? 1 : 0;
                    return j;
                }).ToList());
            });
        }
    }
}
