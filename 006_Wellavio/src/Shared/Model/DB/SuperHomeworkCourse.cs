/*
 * Holds a fixed catalogue of homework courses that the program reads as static data.
 * SuperHomeworkCourse adds no members of its own and only forwards its arguments to
 * HomeworkCourse. The shared HomeworkCourseList holds plain HomeworkCourse objects rather than
 * SuperHomeworkCourse objects. Entries are grouped by type id (8, 3, 4, 5, 7), and the order value
 * restarts at 1 inside each group.
 */
using System.Collections.Generic;

namespace Wellavio.Shared.Model.DB
{
    public class SuperHomeworkCourse: HomeworkCourse
    {
        /// <summary>
        /// Passes code as the sixth base argument and always passes an empty string as the seventh,
        /// so that value cannot be set through this constructor.
        /// </summary>
        public SuperHomeworkCourse(int id, string coursename, int order, string subflag, int typeid,
            string code = "") : base( id, coursename, order, subflag, typeid, code,"")
        {
        }

        /// <summary>
        /// Only the two type-8 entries (ids 201 and 202) carry non-empty sixth and seventh
        /// arguments ("1"/"S1" and "2"/"S2"). Every other entry passes empty strings for both, so
        /// code that reads those values gets "" there. Lookups by id should not rely on ids being
        /// contiguous, because the sequence jumps from 44 to 47.
        /// </summary>
        public static readonly List<HomeworkCourse> HomeworkCourseList = new List<HomeworkCourse>
        {
            new HomeworkCourse(201,"SUPER 1",1,"",8,"1","S1"),
            new HomeworkCourse(202,"SUPER 2",2,"",8,"2","S2"),
            new HomeworkCourse(17, "第一册", 1, "", 3, "",""),
            new HomeworkCourse(18, "第二册", 2, "", 3, "",""),
            new HomeworkCourse(19, "第三册", 3, "", 3, "",""),
            new HomeworkCourse(20, "第四册", 4, "", 3, "",""),
            new HomeworkCourse(21, "第五册", 5, "", 3, "",""),
            new HomeworkCourse(22, "第六册", 6, "", 3, "",""),
            new HomeworkCourse(23, "第七册", 7, "", 3, "",""),
            new HomeworkCourse(24, "第八册", 8, "", 3, "",""),
            new HomeworkCourse(25, "第一册", 1, "", 4, "",""),
            new HomeworkCourse(26, "第二册", 2, "", 4, "",""),
            new HomeworkCourse(27, "第三册", 3, "", 4, "",""),
            new HomeworkCourse(28, "第四册", 4, "", 4, "",""),
            new HomeworkCourse(29, "第五册", 5, "", 4, "",""),
            new HomeworkCourse(30, "第六册", 6, "", 4, "",""),
            new HomeworkCourse(31, "第七册", 7, "", 4, "",""),
            new HomeworkCourse(32, "第八册", 8, "", 4, "",""),
            new HomeworkCourse(33, "第九册", 9, "", 4, "",""),
            new HomeworkCourse(34, "第十册", 10, "", 4, "",""),
            new HomeworkCourse(35, "第十一册", 11, "", 4, "",""),
            new HomeworkCourse(36, "第十二册", 12, "", 4, "",""),
            new HomeworkCourse(37, "第一册", 1, "", 5, "",""),
            new HomeworkCourse(38, "第二册", 2, "", 5, "",""),
            new HomeworkCourse(39, "第三册", 3, "", 5, "",""),
            new HomeworkCourse(40, "第四册", 4, "", 5, "",""),
            new HomeworkCourse(41, "第五册", 5, "", 5, "",""),
            new HomeworkCourse(42, "第六册", 6, "", 5, "",""),
            new HomeworkCourse(43, "第七册", 7, "", 5, "",""),
            new HomeworkCourse(44, "第八册", 8, "", 5, "",""),
            new HomeworkCourse(47, "第3册上", 1, "", 7, "",""),
            new HomeworkCourse(48, "第3册下", 2, "", 7, "",""),
            new HomeworkCourse(49, "第4册上", 3, "", 7, "",""),
            new HomeworkCourse(50, "第4册下", 4, "", 7, "",""),
            new HomeworkCourse(51, "第5册上", 5, "", 7, "",""),
            new HomeworkCourse(52, "第5册下", 6, "", 7, "",""),
            new HomeworkCourse(53, "第6册上", 7, "", 7, "",""),
            new HomeworkCourse(54, "第6册下", 8, "", 7, "",""),
            
        };
    }
}
