using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A class request that was handled (upgrade, delete ...), in the news history.
    /// </summary>
    public class ClassNews : NewsItem
    {
        [JsonProperty("news_detail")]
        public string NewsDetail { get; set; }

        [JsonProperty("op_state")]
        public string OPState { get; set; }

        public override ShowSatuts PageSatuts => ShowSatuts.ClassInfo;

        public override string ProcessFlagValue => OPState;

        public override string InfoValue => NewsDetail;
    }
}
