/*
 * Holds the JSON-mapped details of one message's content: a numeric type taken from the TYPE_
 * constants, the text to display, and an attached data string.
 */
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class CommonMessageContentDetails
    {
        public const int TYPE_TEXT = 0;
        public const int TYPE_URL = 1;
        public const int TYPE_IMAGE = 2;

        [JsonProperty(PropertyName = "content_type", NullValueHandling = NullValueHandling.Ignore)]
        public int ContentType { get; set; }

        [JsonProperty(PropertyName = "display_content", NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayContent { get; set; } = string.Empty;

        /// <summary>
        /// Both strings start empty rather than null, and NullValueHandling.Ignore leaves either
        /// one out of the JSON if it is set to null.
        /// </summary>
        [JsonProperty(PropertyName = "attach_data", NullValueHandling = NullValueHandling.Ignore)]
        public string AttachData { get; set; } = string.Empty;

    }
}
