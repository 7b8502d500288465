using Newtonsoft.Json;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A request sent to the dean (upgrade, delete a class, ...) as the server lists it.
    /// OPCode names the request; 1 (upgrade) and 3 (delete) cannot be undone.
    /// </summary>
    public class EducationalNews
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("op_code")]
        public int OPCode { get; set; }

        [JsonProperty("send_time")]
        public long SendTime { get; set; }

        /// <summary>
        /// The IM session the request arrived in.
        /// </summary>
        [JsonProperty("message_id")]
        public string MessageId { get; set; }

        [JsonProperty("news_detail")]
        public string NewsDetail { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        [JsonIgnore]
        public string LocalTime => SendTime.ServerTimeToLocal().ToString("yyyy-MM-dd HH:mm");
    }
}
