/*
 * Describes resource files as SQLite rows filled from JSON: HomeworkWorkbookResource keeps one row
 * per unit, keyed on unit_id, and HomeworkStatebookResource keeps one row per course, keyed on
 * course_id. Each row holds a file version, a title version and a resource file name.
 */
using Newtonsoft.Json;
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    [JsonObject(MemberSerialization.OptOut)]
    public class HomeworkWorkbookResource
    {
        [PrimaryKey]
        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { set; get; }

        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { set; get; }

        [JsonProperty(PropertyName = "file_ver")]
        public int FileVersion { set; get; }

        [JsonProperty(PropertyName = "title_ver")]
        public int TitleVersion { set; get; }

        [JsonProperty(PropertyName = "res_file")]
        public string ResFile { set; get; }
    }
  
    public class HomeworkStatebookResource
    {
        [PrimaryKey]
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { set; get; }

        [JsonProperty(PropertyName = "file_ver")]
        public int FileVersion { set; get; }

        [JsonProperty(PropertyName = "title_ver")]
        public int TitleVersion { set; get; }

        [JsonProperty(PropertyName = "res_file")]
        public string ResFile { set; get; }
    }
}
