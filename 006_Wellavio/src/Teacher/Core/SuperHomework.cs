using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A title of a sent homework.
    /// </summary>
    public class SuperHomework
    {
        [JsonProperty("id")]
        public int id { get; set; }
    }
}
