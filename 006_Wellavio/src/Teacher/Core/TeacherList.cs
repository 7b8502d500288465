/*
 * Holds one teacher row with class, points and course data. The display properties are computed
 * and marked JsonIgnore, so they are not serialized.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Teacher.Core
{
    public class TeacherList : INotifyPropertyChanged
    {
        public int Id { get; set; }

        public SimpleTeacherInfo TeacherInformation { get; set; }

        public string ClassName { get; set; } = string.Empty;

        public int Points { get; set; }

        [JsonIgnore]
        public string PointsFormat => Points == 0 ? "0" : Points.ToString("###,###");

        public bool IsNoClass { get; set; }

        public int? CourseId { get; set; }

        /// <summary>
        /// Looks up HomeworkCourse.CourseList by id and returns empty only when CourseId is null.
        /// Zero and negative ids are still looked up.
        /// </summary>
        [JsonIgnore]
        public string CourseName => !CourseId.HasValue ? string.Empty : HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == CourseId.Value).CourseName;

        /// <summary>
        /// Returns empty when CourseId is null, zero or negative, and otherwise finds the course's
        /// short name by id.
        /// </summary>
        [JsonIgnore]
        public string CurrentShortName => CourseId is null or <= 0 ? string.Empty : HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == CourseId.GetValueOrDefault()).ShortName;

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
