/*
 * Holds one waiting order as parsed from the server's JSON, plus a display time worked out on the
 * device.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A teacher's VIP request for students of a class, waiting to be opened by the dean.
    /// </summary>
    public class OrderFormItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Holds the product's code, not its numeric id.
        /// </summary>
        [JsonProperty("goods_item_code")]
        public string GoodId { get; set; }

        [JsonProperty("goods_item_name")]
        public string GoodName { get; set; }

        [JsonProperty("class_name")]
        public string ClassName { get; set; }

        [JsonProperty("teacher_name")]
        public string TeacherName { get; set; }

        [JsonProperty("teacher_phone")]
        public string TeacherPhone { get; set; }

        [JsonProperty("teacher_head_url")]
        public string TeacherHeadUrl { get; set; }

        /// <summary>
        /// Server time; LocalTime converts it for display.
        /// </summary>
        [JsonProperty("create_time")]
        public long CreateTime { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null when the JSON leaves the list out.
        /// </summary>
        [JsonProperty("studentlist")]
        public List<SimpleStudentInfo> Studentlist { get; set; }

        /// <summary>
        /// Ignored by JSON so the formatted time is never sent back.
        /// </summary>
        [JsonIgnore]
        public string LocalTime => CreateTime.ServerTimeToLocal().ToString("yyyy-MM-dd HH:mm");
    }
}
