/*
 * Extra data for a PreviewMissionResource, stored in SQLite keyed by Id. ResourceId, read from the
 * JSON key res_id, links each row to its resource, and GetUnitTaskResourceExt fetches a resource's
 * rows by that value.
 */
using Newtonsoft.Json;
using SQLite;
using Newtonsoft.Json.Linq;
using Wellavio.Shared.Model.DB;
using Plugin.Toast;
using Wellavio.Shared;
using Acr.UserDialogs;

namespace Wellavio.Teacher.Core
{
    public class PreviewMissionResourceExt
    {
        [PrimaryKey]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "res_id")]
        public int ResourceId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Content1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Content2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Translation { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Audio { get; set; }
        /// <summary>
        /// Untagged, so it is read from the JSON key matching its name.
        /// </summary>
        public int Value { get; set; }
    }
}
