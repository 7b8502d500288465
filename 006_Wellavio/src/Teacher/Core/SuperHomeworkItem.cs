using System;
using Newtonsoft.Json;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A piece of a class's weekly homework and how much of it is done.
    /// </summary>
    public class SuperHomeworkItem
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("day_of_week")]
        public DayOfWeek DayOfWeek { get; set; }

        [JsonProperty("course_type")]
        public SuperCourseType CourseType { get; set; }

        /// <summary>
        /// Text shown for the progress, e.g. "12/30".
        /// </summary>
        [JsonProperty("completion_rate")]
        public string CompletionRate { get; set; }

        /// <summary>
        /// 1 for homework the teacher put together, 0 for the default plan.
        /// </summary>
        [JsonProperty("is_custom")]
        public int IsCustom { get; set; }
    }
}
