using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A product on sale. ValidTime is how long it lasts, in days.
    /// </summary>
    public class GoodsItem
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("valid_time")]
        public int ValidTime { get; set; }
    }
}
