/*
 * Holds a teacher's profile as read from JSON. Because of OptOut, every public property is mapped
 * unless marked JsonIgnore. Snake_case names map through JsonProperty.
 */
using Newtonsoft.Json;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    [JsonObject(MemberSerialization.OptOut)]
    public class TeacherInfo : SelectableObject
    {
        public string Id { get; set; }

        [JsonProperty(PropertyName = "username", NullValueHandling = NullValueHandling.Ignore)]
        public string? Username { get; set; }

        /// <summary>
        /// NullValueHandling.Ignore makes a JSON null be skipped, so the default avatar stays.
        /// Username and SchoolName act the same way, but a null id_number does overwrite IdNumber.
        /// </summary>
        [JsonProperty(PropertyName = "head_url", NullValueHandling = NullValueHandling.Ignore)]
        public string? HeadImage { get; set; } = "default_avatar.png";

        public string? Role { get; set; }

        public string? Name { get; set; }

        [JsonProperty(PropertyName = "school_name", NullValueHandling = NullValueHandling.Ignore)]
        public string? SchoolName { get; set; }

        [JsonProperty(PropertyName = "id_number")]
        public string? IdNumber { get; set; }

        public int Points { get; set; }

        /// <summary>
        /// "###,###" formats 0 as an empty string, hence the explicit "0". For example, 1234567
        /// becomes "1,234,567", using the current culture's group separator.
        /// </summary>
        [JsonIgnore]
        public string PointsFormat => Points == 0 ? "0" : Points.ToString("###,###");
    }
}
