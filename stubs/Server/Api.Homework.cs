// Stand-in for the app's PHP backend: homework/*, preview/* and talkie/* (catalogue versions, resource files, homework sent, mistakes).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Wellavio.Server
{
    public static partial class Api
    {
        static string FilesUrl(Call c) => c.BaseUrl + "files/";

        static object CourseJson(Course x) => new { Id = x.Id, course_name = x.CourseName, sub_flag = x.SubFlag, type_id = x.TypeId, order_num = x.OrderNum, re_name = x.ReName, code = x.Code };

        static object UnitJson(Unit x) => new
        {
            Id = x.Id,
            course_id = x.CourseId,
            unit_name = x.UnitName,
            order_num = x.OrderNum,
            module_id = x.ModuleId,
            has_preview = x.HasPreview,
            has_cd = x.HasCd,
            has_talkie = x.HasTalkie,
            has_workbook = x.HasWorkbook,
            has_dict = x.HasDict,
            has_ebook = x.HasEbook,
            is_can_send_homework = x.IsCanSendHomework,
        };

        static object WorkbookJson(WorkbookRes x) => new { unit_id = x.UnitId, course_id = x.CourseId, file_ver = x.FileVer, title_ver = x.TitleVer, res_file = x.ResFile };
        static object EbookJson(EbookRes x) => new { unit_id = x.UnitId, course_id = x.CourseId, config_file = x.ConfigFile, version = x.Version, res_file = x.ResFile };
        static object CdJson(CdRes x) => new { unit_id = x.UnitId, course_id = x.CourseId, has_book = x.HasBook, has_workbook = x.HasWorkbook, config_file = x.ConfigFile, version = x.Version, res_file = x.ResFile };
        static object PreviewJson(PreviewRes x) => new { course_id = x.CourseId, title_ver = x.TitleVer, file_ver = x.FileVer, res_file = x.ResFile };

        /// <summary>The catalogue of some course types with its version: {ver, course, unit}.</summary>
        static Reply CourseVersion(Call c, double ver, params int[] types)
        {
            var courses = c.S.Catalog.Courses.Where(x => types.Contains(x.TypeId)).ToList();
            var ids = courses.Select(x => x.Id).ToHashSet();
            return Ok(new
            {
                ver,
                course = courses.Select(CourseJson).ToList(),
                unit = c.S.Catalog.Units.Where(x => ids.Contains(x.CourseId)).Select(UnitJson).ToList(),
            });
        }

        /// <summary>Resources of a course (cid) or of some units (uid, comma list).</summary>
        static IEnumerable<T> ByCourseOrUnits<T>(Call c, IEnumerable<T> list, Func<T, int> course, Func<T, int> unit)
        {
            var cid = c.Int("cid");
            var uids = c.IntList("uid");
            return cid > 0 ? list.Where(x => course(x) == cid) : list.Where(x => uids.Contains(unit(x)));
        }

        /// <summary>A sent item's model id: "mid"/"id" of an object, or the item itself when it is a bare id.</summary>
        static int Mid(JToken d) => d is JObject o ? (int?)o["mid"] ?? (int?)o["id"] ?? 0 : int.TryParse(d.ToString(), out var v) ? v : 0;

        /// <summary>HomeworkDetailsItem as the app reads it.</summary>
        static object DetailJson(JToken d) => d is JObject o
            ? new { title_id = (int?)o["title_id"] ?? 0, subtitle_id = (int?)o["subtitle_id"] ?? 0, word_id = (int?)o["word_id"] ?? 0, mid = Mid(d) }
            : new { title_id = 0, subtitle_id = 0, word_id = 0, mid = Mid(d) };

        /// <summary>HomeworkInfo as the app reads it; complete when every student of the class has a result.</summary>
        static JObject HomeworkJson(ServerState s, HomeworkPart p)
        {
            var cls = s.ClassById(p.ClassId);
            var students = cls?.StudentIds.Count ?? 0;
            var results = p.Results.Where(r => r.TitleNum > 0).ToList();
            return JObject.FromObject(new
            {
                Id = p.Id,
                send_id = p.SendId,
                parts_id = p.PartsId,
                Type = p.Type,
                send_date = int.Parse(DateTimeOffset.FromUnixTimeSeconds(p.SendTime).ToLocalTime().ToString("yyyyMMdd")),
                course_id = p.CourseId,
                unit_id = p.UnitId,
                ClassHour = p.ClassHour,
                is_custom = p.IsCustom,
                title_count = p.TitleCount,
                class_id = p.ClassId,
                is_complete = students > 0 && p.Results.Count >= students ? 1 : 0,
                correct_rate = results.Count == 0 ? 0 : Math.Round(results.Average(r => (double)r.CorrectNum / r.TitleNum), 2),
                UserId = p.TeacherId,
                Note = p.Name,
                data = p.Data.Select(DetailJson).ToList(),
            });
        }

        /// <summary>A class's mistakes of one type, one row per title (or word) with the share of the class that got it wrong.</summary>
        static List<object> ClassMistakes(ServerState s, ClassRoom cls, int type)
        {
            var size = Math.Max(1, cls.StudentIds.Count);
            return s.Mistakes.Where(x => x.Type == type && x.ClassId == cls.Id && x.History == 0)
                .GroupBy(x => (x.TitleId, x.SubtitleId, x.WordId))
                .Select(g => MistakeJson(g.First(), null, Math.Round((double)g.Select(x => x.StudentId).Distinct().Count() / size, 2), g.All(x => x.Marked)))
                .ToList();
        }

        static object MistakeJson(Mistake m, string userId, double rate, bool marked) => m.Type == 2
            ? new { Id = m.Id, course_id = m.CourseId, unit_id = m.UnitId, user_id = userId, class_id = m.ClassId, marked = marked ? 1 : 0, create_time = (int)m.CreateTime, word_id = m.WordId, error_rate = rate }
            : (object)new { Id = m.Id, course_id = m.CourseId, unit_id = m.UnitId, user_id = userId, class_id = m.ClassId, marked = marked ? 1 : 0, create_time = (int)m.CreateTime, title_id = m.TitleId, subtitle_id = m.SubtitleId, error_rate = rate };

        static void HomeworkRoutes()
        {
            On("homework/trial_course_ver", c => CourseVersion(c, c.S.Catalog.TrialCourseVer, 6));
            On("super_homework/course_ver", c => CourseVersion(c, c.S.Catalog.SuperCourseVer, 8, 14));

            On("homework/workbook_res_ver", c => Ok(ByCourseOrUnits(c, c.S.Catalog.Workbooks, x => x.CourseId, x => x.UnitId).Select(WorkbookJson).ToList()));
            On("homework/ebook_res_ver", c => Ok(ByCourseOrUnits(c, c.S.Catalog.Ebooks, x => x.CourseId, x => x.UnitId).Select(EbookJson).ToList()));
            On("homework/cd_res_ver", c => Ok(ByCourseOrUnits(c, c.S.Catalog.Cds, x => x.CourseId, x => x.UnitId).Select(CdJson).ToList()));

            On("homework/workbook_res", c => Ok(new { url = FilesUrl(c), data = ByCourseOrUnits(c, c.S.Catalog.Workbooks, x => x.CourseId, x => x.UnitId).Select(WorkbookJson).ToList() }));
            On("homework/ebook_res", c => Ok(new { url = FilesUrl(c), data = ByCourseOrUnits(c, c.S.Catalog.Ebooks, x => x.CourseId, x => x.UnitId).Select(EbookJson).ToList() }));
            On("homework/cd_res", c => Ok(new { url = FilesUrl(c), data = ByCourseOrUnits(c, c.S.Catalog.Cds, x => x.CourseId, x => x.UnitId).Select(CdJson).ToList() }));

            // Whole books of a course (type: comma list of 1 workbook, 2 e-book, 4 CD); downloading grants the course.
            On("homework/course_res", c =>
            {
                var cid = c.Int("cid");
                var types = c.IntList("type");
                var files = c.S.Catalog.CourseFiles.Where(x => x.CourseId == cid && types.Contains(x.Type)).ToList();
                if (files.Count == 0)
                    return Fail("该课程暂无可下载的资源", NotExists);
                if (!c.Me.Grants.ContainsKey(cid))
                {
                    c.Me.Grants[cid] = ServerState.Now;
                    c.Changed = true;
                }
                return Ok(files.Select(x => new { type = x.Type, name = x.Name, url = FilesUrl(c) + x.ResFile }).ToList());
            });

            On("preview/preview_res_ver", c =>
            {
                var p = c.S.Catalog.Previews.FirstOrDefault(x => x.CourseId == c.Int("cid"));
                return p == null ? Fail("该课程暂无预习资源", NotExists) : Ok(PreviewJson(p));
            });

            On("preview/preview_res", c =>
            {
                var list = c.S.Catalog.Previews.Where(x => x.CourseId == c.Int("cid")).Select(PreviewJson).ToList();
                return list.Count == 0 ? Fail("该课程暂无预习资源", NotExists) : Ok(new { url = FilesUrl(c), data = list });
            });

            // "0" until the teacher has done the unit (teacher_submit).
            On("homework/teacher_completed", c => Ok(c.Me.DoneUnits.Contains(c.Int("uid")) ? 1 : 0));

            On("homework/teacher_submit", c =>
            {
                var uid = c.Int("uid");
                if (c.S.UnitById(uid) == null && uid == 0)
                    return Fail("单元不存在", ErrorParam);
                if (c.Me.DoneUnits.Contains(uid))
                    return Fail("已经提交过了", ErrorParam);
                c.Me.DoneUnits.Add(uid);
                c.Changed = true;
                return Ok("");
            });

            On("homework/teacher_submit_pre_unit", c =>
            {
                var d = c.Base64Json("data");
                c.Me.PreUnits[(int)d["unit_id"]] = new[] { (int?)d["doneCount"] ?? 0, (int?)d["total"] ?? 0 };
                c.Changed = true;
                return Ok("");
            });

            // data = Base64(JSON {cid: "12,15", homework: [...]}); one part per homework item, one record per class.
            On("homework/send_homework", c =>
            {
                var d = c.Base64Json("data");
                var classes = ((string)d["cid"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(x => c.S.ClassById(int.Parse(x))).ToList();
                var items = d["homework"] as JArray;
                if (classes.Count == 0 || classes.Any(x => !CanManage(c, x)))
                    return Fail("请选择班级", ErrorParam);
                if (items == null || items.Count == 0)
                    return Fail("请选择作业内容", ErrorParam);
                var sendId = c.S.NewId();
                foreach (var h in items)
                {
                    var partsId = c.S.NewId();
                    foreach (var cls in classes)
                        c.S.Homework.Add(new HomeworkPart
                        {
                            Id = c.S.NewId(),
                            SendId = sendId,
                            PartsId = partsId,
                            ClassId = cls.Id,
                            TeacherId = c.Me.Id,
                            Type = (int?)h["type"] ?? 0,
                            IsCustom = (int?)h["is_custom"] ?? 0,
                            CourseId = (int?)h["course_id"] ?? cls.CourseId,
                            UnitId = (int?)h["unit_id"] ?? 0,
                            ClassHour = (int?)h["classhour"] ?? -1,
                            TotalScore = (double?)h["total_score"] ?? 0,
                            TitleCount = (int?)h["title_count"] ?? 0,
                            Name = (string)h["homework_name"] ?? "",
                            Data = (h["data"] as JArray)?.ToList() ?? new List<JToken>(),
                            // A super week plan names the day of each work; other sends are for now.
                            SendTime = (long?)h["send_time"] ?? ServerState.Now,
                        });
                }
                c.Changed = true;
                return Ok("");
            });

            On("homework/get_send_record", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                return Ok(c.S.Homework.Where(x => x.ClassId == cls.Id).OrderByDescending(x => x.SendTime).ThenByDescending(x => x.Id).Select(x => HomeworkJson(c.S, x)).ToList());
            });

            On("homework/get_homework_details", c =>
            {
                var p = c.S.Homework.FirstOrDefault(x => x.PartsId == c.Int("pid"));
                return p == null ? Fail("作业不存在", NotExists) : Ok(p.Data.Select(DetailJson).ToList());
            });

            On("homework/homework_class_complete", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                var p = c.S.Homework.FirstOrDefault(x => x.PartsId == c.Int("pid") && x.ClassId == cls?.Id);
                if (!CanManage(c, cls) || p == null)
                    return Fail("作业不存在", NotExists);
                return Ok(cls.StudentIds.Select(c.S.StudentById).Where(x => x != null).Select(st =>
                {
                    var r = p.Results.FirstOrDefault(x => x.StudentId == st.Id);
                    return new { head_url = Head(st.HeadUrl), Name = st.Name, is_complete = r != null ? 1 : 0, complete_time = r?.CompleteTime ?? 0 };
                }).ToList());
            });

            On("homework/student_homework_complete", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                var sid = c.Str("sid");
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                return Ok(c.S.Homework.Where(x => x.ClassId == cls.Id).OrderByDescending(x => x.SendTime).Select(p =>
                {
                    var j = HomeworkJson(c.S, p);
                    var r = p.Results.FirstOrDefault(x => x.StudentId == sid);
                    j["is_complete"] = r != null ? 1 : 0;
                    j["correct_rate"] = r == null || r.TitleNum == 0 ? 0 : Math.Round((double)r.CorrectNum / r.TitleNum, 2);
                    j["complete_time"] = r?.CompleteTime ?? 0;
                    j["correct_num"] = r?.CorrectNum ?? 0;
                    j["title_num"] = r?.TitleNum ?? p.TitleCount;
                    j["used_time"] = r?.UsedTime ?? 0;
                    return j;
                }).ToList());
            });

            // type 1 workbook, 2 words; a class (cid: one row per title with the class's error rate) or a student (course, uid).
            On("homework/get_mistake", c =>
            {
                var type = c.Int("type", 1);
                if (c.F.ContainsKey("cid"))
                {
                    var cls = c.S.ClassById(c.Int("cid"));
                    if (!CanManage(c, cls))
                        return Fail("班级不存在", NotExists);
                    return Ok(ClassMistakes(c.S, cls, type));
                }
                var course = c.Int("course");
                var uid = c.Str("uid");
                return Ok(c.S.Mistakes.Where(x => x.Type == type && x.StudentId == uid && (course == 0 || x.CourseId == course) && x.History == 0)
                    .Select(x => MistakeJson(x, uid, x.ErrorRate, x.Marked)).ToList());
            });

            // The teacher looked at the class's mistakes of a unit: they are marked.
            On("homework/check_homework", c =>
            {
                var cls = c.S.ClassById(c.Int("cid"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                foreach (var m in c.S.Mistakes.Where(x => x.ClassId == cls.Id && x.UnitId == c.Int("uid")))
                    m.Marked = true;
                c.Changed = true;
                return Ok("");
            });

            // How many workbook mistakes the class has in the course; none is an error (nothing to send).
            On("homework/mistake_count", c =>
            {
                var cls = c.S.ClassById(c.Int("class"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                var n = ClassMistakes(c.S, cls, 1).Count;
                return n == 0 ? Fail("当前班级暂时没有错题可供发送", NotExists) : Ok(n);
            });

            // (b) cid + tid: the teacher explains a title to the class group, data is the explanation id;
            // (a) id + content: a comment on that explanation.
            On("homework/title_answer", c =>
            {
                if (c.F.ContainsKey("tid"))
                {
                    var cls = c.S.ClassById(c.Int("cid"));
                    if (!CanManage(c, cls))
                        return Fail("班级不存在", NotExists);
                    var a = new TitleAnswer { Id = c.S.NewId(), ClassId = cls.Id, SubtitleId = c.Str("tid"), TeacherId = c.Me.Id, Time = ServerState.Now };
                    c.S.Answers.Add(a);
                    c.Changed = true;
                    return Ok(a.Id);
                }
                var answer = c.S.Answers.FirstOrDefault(x => x.Id.ToString() == c.Str("id"));
                if (answer == null)
                    return Fail("讲解不存在", NotExists);
                answer.Comments.Add(c.Str("content"));
                c.Changed = true;
                return Ok("");
            });

            // The talkie model of a homework part: its first data id, else the first model of its unit.
            On("talkie/homework_model", c =>
            {
                var p = c.S.Homework.FirstOrDefault(x => x.PartsId == c.Int("pid"));
                if (p == null)
                    return Fail("作业不存在", NotExists);
                var mid = p.Data.Select(Mid).FirstOrDefault(x => x != 0);
                if (mid == 0)
                    mid = c.S.Catalog.Talkie.Where(x => x.UnitId == p.UnitId).Select(x => x.ModelId).FirstOrDefault();
                return mid == 0 ? Fail("没有找到听说练习", NotExists) : Ok(mid);
            });

            On("talkie/homework_resource", c => Ok(TalkieItems(c)));
            On("super_talkie/homework_resource", c => Ok(TalkieItems(c)));
        }

        /// <summary>HomeworkTalkieTitleItem rows of a model (mid) or of a unit (uid); an image or audio file in the data folder gets its full URL.</summary>
        static List<object> TalkieItems(Call c)
        {
            var mid = c.Int("mid");
            var uid = c.Int("uid");
            return c.S.Catalog.Talkie.Where(x => mid != 0 ? x.ModelId == mid : x.UnitId == uid).Select(x => (object)new
            {
                id = x.Id,
                title_id = x.TitleId,
                display_type = x.DisplayType,
                form = x.Form,
                content = x.Content,
                description = x.Form != 0 && !x.Description.Contains("://") ? FilesUrl(c) + x.Description : x.Description,
                title_type = x.TitleType,
                prop1 = x.Prop1,
                prop2 = x.Prop2,
            }).ToList();
        }
    }
}
