/*
 * Stored row and JSON shape for a course's preview resource: keyed by CourseId in SQLite, read
 * from snake_case JSON names, with ResFile defaulting to empty.
 */
using Newtonsoft.Json;
using SQLite;

namespace Wellavio.Teacher.Core
{
    public class PreviewResource
    {
        [PrimaryKey]
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }
        [JsonProperty(PropertyName = "title_ver")]
        public int TitleVersion { get; set; }
        [JsonProperty(PropertyName = "file_ver")]
        public int FileVersion { get; set; }
        [JsonProperty(PropertyName = "res_file")]
        public string ResFile { get; set; } = string.Empty;
    }
}
