/*
 * Data shapes for scanning a code: the local scan result, the server's reply to a scan, and the QR
 * payload with its videos and configured contents. JSON attributes map the snake_case keys used by
 * the server onto these properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// 扫码结果
    /// </summary>
    public class CodeScanResult
    {
        public QRCodeType CodeType { get; set; }

        /// <summary>
        /// Defaults to an empty string, so an unset result never holds null content.
        /// </summary>
        public string CodeContent { get; set; } = string.Empty;
    }

    /// <summary>
    /// 扫码后服务器返回结果
    /// </summary>
    public class ScanCodeServerResult
    {
        [JsonProperty(PropertyName = "type")]
        public CodeOperationType CodeType { get; set; }

        /// <summary>
        /// Data stays an untyped object, and a null value is left out when serializing.
        /// </summary>
        [JsonProperty(PropertyName = "data", NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }
    }

    /// <summary>
    /// 二维码内容
    /// </summary>
    public class ServerQrCodeData
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Because this is an int, a missing course_id deserializes as 0.
        /// </summary>
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }

        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }

        /// <summary>
        /// If the key is absent the list stays null, so callers need to check for null before
        /// enumerating.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<QrCodeVideo> Videos { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<QrCodeContent> Contents { get; set; }
    }

    /// <summary>
    /// 二维码视频
    /// </summary>
    public class QrCodeVideo
    {
        [JsonProperty(PropertyName = "video_id")]
        public string VideoId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// 二维码配置内容
    /// </summary>
    public class QrCodeContent
    {
        [JsonProperty(PropertyName = "content_type")]
        public int ContentType { get; set; }

        public string Content { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Note { get; set; }
    }
}
