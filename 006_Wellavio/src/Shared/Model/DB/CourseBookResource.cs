/*
 * Describes one resource file entry for a course, stored as a SQLite row and read from JSON whose
 * snake_case keys map to properties through JsonProperty.
 */
namespace Wellavio.Shared.Model.DB
{
    using Newtonsoft.Json;
    using SQLite;

    public class CourseBookResource
    {
        /// <summary>
        /// Id is filled by SQLite on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int? Id { get; set; }

        [JsonProperty("course_id")]
        public int CourseId { get; set; }

        [JsonProperty("file_ver")]
        public int FileVersion { get; set; }

        [JsonProperty("title_ver")]
        public int TitleVersion { get; set; }

        [JsonProperty("res_file")]
        public string ResFile { get; set; }

        /// <summary>
        /// TypeId has no JsonProperty, so Json.NET matches it by its own name.
        /// </summary>
        public ResourceType TypeId { get; set; }
    }
}
