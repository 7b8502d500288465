/*
 * One mission resource row, stored in SQLite keyed by Id and filled from JSON whose snake_case
 * keys map onto the id and order properties; TeacherDbHelper queries these rows by unit, by
 * mission, or by unit and Type.
 */
using System;
using Newtonsoft.Json;
using SQLite;
using Newtonsoft.Json.Linq;
using Wellavio.Shared.Model.DB;
using Plugin.Toast;
using Wellavio.Shared;
using Acr.UserDialogs;

namespace Wellavio.Teacher.Core
{
    public class PreviewMissionResource
    {
        [PrimaryKey]
        public int Id { set; get; }
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }
        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }
        [JsonProperty(PropertyName = "mission_id")]
        public int MissionId { get; set; }
        /// <summary>
        /// With NullValueHandling.Ignore, a null string is left out when serializing, and a JSON
        /// null leaves the property untouched when deserializing.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Content { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Translation { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Audio { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Image { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Video { get; set; }
        [JsonProperty(PropertyName = "content_ext", NullValueHandling = NullValueHandling.Ignore)]
        public string ContentExt { get; set; }
        /// <summary>
        /// Untagged, so Type and Value use their own names as JSON keys.
        /// </summary>
        public int Type { get; set; }
        [JsonProperty(PropertyName = "order_num")]
        public int Order { get; set; }
        public int Value { get; set; }
    }
}
