/*
 * Holds the built-in course catalogues and a shared static CourseList and UnitList that every
 * lookup here reads. SetCourseUnitList picks either the new-plus-super or the old-plus-trial
 * catalogues and asks the server whether a newer version exists. If one does, it replaces the
 * matching SQLite rows, the lists and the stored version. If not, it falls back to rows stored
 * earlier. GetCourse and any reader of UnitList see only what the last SetCourseUnitList call set,
 * and both lists start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Wellavio.Teacher.Core;
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    public class HomeworkCourse
    {
        /// <summary>
        /// These equal the Ids of the first and last six-level entries of NewCourseList (11 to 16).
        /// </summary>
        public const int TYPE_NEW_FIRST = 11;
        public const int TYPE_NEW_LAST = 16;

        #region Json

        /// <summary>
        /// Id has no JsonProperty, so Json.NET matches it to a JSON member named "id" by its own
        /// name, ignoring case.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "course_name")]
        public string CourseName { get; set; }
        [JsonProperty(PropertyName = "sub_flag")]
        public string SubFlag { get; set; }
        [JsonProperty(PropertyName = "type_id")]
        public int TypeId { get; set; }
        [JsonProperty(PropertyName = "order_num")]
        public int Order { get; set; }
        /// <summary>
        /// Defaults to empty, so a course built without a short name or read from JSON lacking
        /// re_name has "" rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "re_name")]
        public string ShortName { get; set; } = "";

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; } = string.Empty;

        #endregion Json


        /// <summary>
        /// Constructor arguments are id, name, order, subflag, typeid, code, short name. The old
        /// courses all have TypeId 2 and come in A/B pairs that share one code per level.
        /// </summary>
        internal static readonly List<HomeworkCourse> OldCourseList = new List<HomeworkCourse>()
        {
            new HomeworkCourse(1, "老进阶1A", 1, "A",2, "1"),
            new HomeworkCourse(2, "老进阶1B", 2, "B",2, "1"),
            new HomeworkCourse(3, "老进阶2A", 3, "A",2, "2"),
            new HomeworkCourse(4, "老进阶2B", 4, "B",2, "2"),
            new HomeworkCourse(5, "老进阶3A", 5, "A",2, "3"),
            new HomeworkCourse(6, "老进阶3B", 6, "B",2, "3"),
            new HomeworkCourse(7, "老进阶4A", 7, "A",2, "4"),
            new HomeworkCourse(8, "老进阶4B", 8, "B",2, "4"),
            new HomeworkCourse(9, "老进阶5A", 9, "A",2, "5"),
            new HomeworkCourse(10, "老进阶5B", 10, "B",2, "5"),
        };
        /// <summary>
        /// TypeId 1 for the six levels. Entry 301 has TypeId 11 and takes the default empty code
        /// and short name.
        /// </summary>
        internal static readonly List<HomeworkCourse> NewCourseList = new List<HomeworkCourse>()
        {
            new HomeworkCourse(11, "新进阶1", 1, "",1, "1", "N1"),
            new HomeworkCourse(12, "新进阶2", 2, "",1, "2", "N2"),
            new HomeworkCourse(13, "新进阶3", 3, "",1, "3", "N3"),
            new HomeworkCourse(14, "新进阶4", 4, "",1, "4", "N4"),
            new HomeworkCourse(15, "新进阶5", 5, "",1, "5", "N5"),
            new HomeworkCourse(16, "新进阶6", 6, "",1, "6", "N6"),
            new HomeworkCourse(301, "新进阶学前测评", 1, "", 11),
        };
        /// <summary>
        /// TypeIds 8 and 14 are the ones SetCourseUnitList filters on when it deletes or reloads
        /// downloaded super courses.
        /// </summary>
        internal static readonly List<HomeworkCourse> SuperCourseList = new List<HomeworkCourse>()
        {
            new HomeworkCourse(201, "SUPER 1(试)", 1, "",8, "1", "S1(T)"),
            new HomeworkCourse(202, "SUPER 2(试)", 2, "", 8, "2", "S2(T)"),
            new HomeworkCourse(231, "SUPER 1", 1, "", 14, "1", "S1"),
            new HomeworkCourse(232, "SUPER 2", 2, "", 14, "2", "S2"),
        };
        /// <summary>
        /// TypeId 6 is the one the old-version branch of SetCourseUnitList filters on for
        /// downloaded courses.
        /// </summary>
        internal static readonly List<HomeworkCourse> TrialCourseList = new List<HomeworkCourse>()
        {
            new HomeworkCourse(45, "体验课低段", 1, "",6, "低段"),
            new HomeworkCourse(46, "体验课高段", 2, "",6, "高段"),
            new HomeworkCourse(91, "奔跑吧三年级", 3, "",6, "奔跑吧三年级"),
            new HomeworkCourse(55, "二升三入口班", 4, "",6, "二升三入口班"),
        };
        /// <summary>
        /// GetCourse returns this for an unknown id, so callers get a non-null course with Id 0.
        /// </summary>
        public static HomeworkCourse Empty { get; private set; } = new HomeworkCourse() { Id = 0, CourseName = "(未知)" };

        /// <summary>
        /// Both lists are replaced with new list objects rather than changed in place, so a caller
        /// holding an earlier list keeps its old contents.
        /// </summary>
        public static List<HomeworkCourse> CourseList { get; private set; } = new List<HomeworkCourse>();
        public static List<HomeworkUnit> UnitList { get; private set; } = new List<HomeworkUnit>();
        public static async Task SetCourseUnitList(bool newVersion = true)
        {
            if (newVersion)
            {
                // The built-in lists are set first and stay in place if the request fails and no
                // version was stored before.
                CourseList = NewCourseList.Concat(SuperCourseList).ToList();
                UnitList = HomeworkUnit.NewUnitList.Concat(HomeworkUnit.SuperUnitList).ToList();

                var currentVer = Settings.VersionSuperCourse;
                // The template for DeserializeAnonymousType. ver is a double so it compares with
                // the stored version, and its zero and empty lists are the starting values.
                var tempType = new { ver = 0d, course = new List<HomeworkCourse>(), unit = new List<HomeworkUnit>() };
                // Sends the stored version as text. A stored 0 means nothing has been downloaded
                // before.
                var result = await RestService.SendRequest(new Dictionary<string, string> { { "ver", currentVer.ToString() } }, "super_homework", "course_ver");
                if (result.Code == RequestResultCode.Success)
                {
                    tempType = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), tempType);
                    // Only a strictly newer version is applied. For example, with 3 stored and 3
                    // returned, control falls through and the rows stored earlier are loaded.
                    if (tempType.ver > currentVer)
                    {
                        var courses = tempType.course;
                        var units = tempType.unit;

                        // With a stored version of 0, no earlier rows exist to delete. Units are
                        // deleted before courses because their course ids are read from the course
                        // rows that are about to go.
                        if (currentVer > 0)
                        {
                            var localCourses = DbHelper.DB.GetTableDataList<HomeworkCourse>(x => x.TypeId == 8 || x.TypeId == 14).GetAwaiter().GetResult();
                            var courseIds = localCourses.Select(x => x.Id).ToList();
                            DbHelper.DB.DeleteData<HomeworkUnit>(x => courseIds.Contains(x.CourseId));
                            DbHelper.DB.DeleteData<HomeworkCourse>(x => (x.TypeId == 8 || x.TypeId == 14));
                        }
                        DbHelper.DB.InsertAllData(courses);
                        DbHelper.DB.InsertAllData(units);
                        // Downloaded courses replace SuperCourseList entirely. NewCourseList,
                        // including entry 301, is always kept.
                        CourseList = NewCourseList.Concat(courses).ToList();
                        UnitList = HomeworkUnit.NewUnitList.Concat(units).ToList();
                        // The version is stored only after the rows and lists are written. The
                        // return then skips the local fallback below.
                        Settings.VersionSuperCourse = tempType.ver;

                        return;
                    }
                }
                // Reached on a failed request or a version that is not newer. A stored version
                // above 0 swaps the built-in super lists for the stored rows of types 8 and 14 and
                // their units.
                if (currentVer > 0)
                {
                    //从本地取不为0时
                    var courses = DbHelper.DB.GetTableDataList<HomeworkCourse>(x => x.TypeId == 8 || x.TypeId == 14).GetAwaiter().GetResult();
                    var courseIds = courses.Select(x => x.Id).ToList();

                    CourseList = NewCourseList.Concat(courses).ToList();
                    UnitList = HomeworkUnit.NewUnitList.Concat((DbHelper.DB.GetTableDataList<HomeworkUnit>(x => courseIds.Contains(x.CourseId)).GetAwaiter().GetResult())).ToList();
                }
            }
            else
            {
                // This branch mirrors the one above, with old and trial lists, TypeId 6,
                // VersionTrialCourse and the trial_course_ver request.
                CourseList = OldCourseList.Concat(TrialCourseList).ToList();
                UnitList = HomeworkUnit.OldUnitList.Concat(HomeworkUnit.TrialUnitList).ToList();
                var currentVer = Settings.VersionTrialCourse;
                var tempType = new { ver = 0d, course = new List<HomeworkCourse>(), unit = new List<HomeworkUnit>() };
                var result = await RestService.SendRequest(new Dictionary<string, string> { { "ver", currentVer.ToString() } }, "homework", "trial_course_ver");
                if (result.Code == RequestResultCode.Success)
                {
                    tempType = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), tempType);
                    if (tempType.ver > currentVer)
                    {
                        var courses = tempType.course;
                        var units = tempType.unit;

                        if (currentVer > 0)
                        {
                            var localCourses = DbHelper.DB.GetTableDataList<HomeworkCourse>(x => x.TypeId == 6).GetAwaiter().GetResult();
                            var courseIds = localCourses.Select(x => x.Id).ToList();
                            DbHelper.DB.DeleteData<HomeworkUnit>(x => courseIds.Contains(x.CourseId));
                            DbHelper.DB.DeleteData<HomeworkCourse>(x => x.TypeId == 6);
                        }
                        DbHelper.DB.InsertAllData(courses);
                        DbHelper.DB.InsertAllData(units);
                        CourseList = OldCourseList.Concat(courses).ToList();
                        UnitList = HomeworkUnit.OldUnitList.Concat(units).ToList();
                        Settings.VersionTrialCourse = tempType.ver;

                        return;
                    }
                }
                // As above: with a stored version, the stored type-6 courses and their units
                // replace TrialCourseList and TrialUnitList.
                if (currentVer > 0)
                {
                    //从本地取不为0时
                    var courses = DbHelper.DB.GetTableDataList<HomeworkCourse>(x => x.TypeId == 6).GetAwaiter().GetResult();
                    var courseIds = courses.Select(x => x.Id).ToList();

                    CourseList = OldCourseList.Concat(courses).ToList();
                    UnitList = HomeworkUnit.OldUnitList.Concat((DbHelper.DB.GetTableDataList<HomeworkUnit>(x => courseIds.Contains(x.CourseId)).GetAwaiter().GetResult())).ToList();
                }
            }
        }

        /// <summary>
        /// Linear search that takes the first match. An id missing from CourseList, or any id
        /// before the lists are set, gives Empty (Id 0).
        /// </summary>
        public static HomeworkCourse GetCourse(int id)
        {
            var course = CourseList.FirstOrDefault(x => x.Id == id);
            return course ?? Empty;
        }

        public HomeworkCourse() { }
        /// <summary>
        /// The argument order differs from the property order: order comes before subflag. The code
        /// and short name default to empty.
        /// </summary>
        public HomeworkCourse(int id, string coursename, int order, string subflag, int typeid, string code = "", string name = "")
        {
            this.Id = id;
            this.CourseName = coursename;
            this.SubFlag = subflag;
            this.TypeId = typeid;
            this.Order = order;
            this.Code = code;
            this.ShortName = name;
        }


        /// <summary>
        /// String conversion yields only the course name.
        /// </summary>
        public override string ToString()
        {
            return this.CourseName;
        }
    }
}
