using System.Collections.Generic;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// A course series; Id is the TypeId of its courses. IsOnly marks the series a library or a
    /// class can be made of on its own, IsStop one that is no longer offered.
    /// </summary>
    public class HomeworkCourseType
    {
        public HomeworkCourseType(int id, string name, bool isOnly = true, bool isStop = false)
        {
            Id = id;
            Name = name;
            IsOnly = isOnly;
            IsStop = isStop;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsOnly { get; set; }

        public bool IsStop { get; set; }

        /// <summary>
        /// The TypeIds used by HomeworkCourse's built-in catalogues.
        /// </summary>
        public static readonly List<HomeworkCourseType> CourseTypeList = new List<HomeworkCourseType>
        {
            new HomeworkCourseType(1, "新进阶"),
            new HomeworkCourseType(2, "老进阶"),
            new HomeworkCourseType(6, "体验课"),
            new HomeworkCourseType(8, "SUPER(试)"),
            new HomeworkCourseType(11, "新进阶学前测评", false),
            new HomeworkCourseType(14, "SUPER"),
        };

        public override string ToString()
        {
            return Name;
        }
    }
}
