using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// One question a student got wrong.
    /// </summary>
    public class SuperMistake
    {
        [JsonProperty("subtitle_id")]
        public int SubTitleId { get; set; }
    }
}
