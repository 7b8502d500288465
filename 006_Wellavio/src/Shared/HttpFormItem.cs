using System.IO;

namespace Wellavio.Shared
{
    /// <summary>
    /// One part of a multipart form sent by RestService.PostForm. With FileContent it is a file part
    /// named FileName; without it a plain field holding Value.
    /// </summary>
    public class HttpFormItem
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public string FileName { get; set; }

        public Stream FileContent { get; set; }
    }
}
