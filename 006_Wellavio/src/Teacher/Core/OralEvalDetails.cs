/*
 * Carries a text and an integer score, exchanged as JSON under the keys txt and sco.
 */
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class OralEvalDetails
    {
        [JsonProperty(PropertyName = "txt", NullValueHandling = NullValueHandling.Ignore)]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "sco", NullValueHandling = NullValueHandling.Ignore)]
        public int Score { get; set; }
    }

}
