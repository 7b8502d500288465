/*
 * Links a user to a course through the JSON keys user_id and course_id; Time keeps its property
 * name.
 */
using Newtonsoft.Json;

namespace Wellavio.Shared.Model.DB
{   
    public class UserCourse
    {
        [JsonProperty(PropertyName = "user_id")]
        public  string UserId { get; set; }
        [JsonProperty(PropertyName = "course_id")]
        public  int CourseId { get; set; }
        public  int Time { get; set; }
    }
}
