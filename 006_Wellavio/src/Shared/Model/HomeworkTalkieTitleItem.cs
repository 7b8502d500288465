using Newtonsoft.Json;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// One part of a reading-aloud title: a text, a picture or an audio (Form). Description is the
    /// text or the file's address; for a picture Prop1 and Prop2 are its width and height, for an
    /// audio Prop1 is its length in milliseconds.
    /// </summary>
    public class HomeworkTalkieTitleItem
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("title_id")]
        public int TitleId { get; set; }

        [JsonProperty("display_type")]
        public TalkieTitleDisplayType DisplayType { get; set; }

        [JsonProperty("form")]
        public TalkieResourceType Form { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("title_type")]
        public string TitleType { get; set; }

        [JsonProperty("prop1")]
        public int Prop1 { get; set; }

        [JsonProperty("prop2")]
        public int Prop2 { get; set; }
    }
}
