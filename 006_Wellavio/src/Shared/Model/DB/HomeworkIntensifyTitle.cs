/*
 * A workbook title extended with homework title and subtitle ids, read from the JSON keys
 * homework_title_id and homework_subtitle_id.
 */
using Newtonsoft.Json;

namespace Wellavio.Shared.Model.DB
{
    [JsonObject(MemberSerialization.OptOut)]
    public class HomeworkIntensifyTitle: HomeworkWorkbookTitle
    {
        [JsonProperty(PropertyName = "homework_title_id")]
        public int HomeworkTitleId { get; set; }
        [JsonProperty(PropertyName = "homework_subtitle_id")]
        public int HomeworkSubtitleId { get; set; }
    }
}
