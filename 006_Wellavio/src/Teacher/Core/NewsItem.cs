using Newtonsoft.Json;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// An entry of the news history; the subclasses say which section it belongs to and what it
    /// shows.
    /// </summary>
    public class NewsItem
    {
        [JsonProperty("time_stamp")]
        public long TimeStamp { get; set; }

        public virtual ShowSatuts PageSatuts => ShowSatuts.ClassInfo;

        public virtual string ProcessFlagValue => string.Empty;

        public virtual string InfoValue => string.Empty;

        public string ShowTime => TimeStamp.ServerTimeToLocal().ToString("yyyy-MM-dd HH:mm");
    }
}
