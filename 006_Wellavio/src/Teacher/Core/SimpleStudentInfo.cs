/*
 * Holds one student named in an order: id, name, phone and avatar link, read from and written to
 * JSON under the snake_case keys given on each property.
 */
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A student named in an order.
    /// </summary>
    public class SimpleStudentInfo
    {
        [JsonProperty("student_id")]
        public string StudentId { get; set; }

        [JsonProperty("student_name")]
        public string StudentName { get; set; }

        [JsonProperty("student_phone")]
        public string StudentPhone { get; set; }

        [JsonProperty("student_head_url")]
        public string StudentHeadUrl { get; set; }
    }
}
