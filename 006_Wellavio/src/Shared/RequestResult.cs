using Newtonsoft.Json.Linq;

namespace Wellavio.Shared
{
    /// <summary>
    /// The server's answer to one request. Data is never null: on success it is the answer's
    /// "data" (a JSON null reads as an empty string), on failure the error text.
    /// </summary>
    public class RequestResult
    {
        public RequestResultCode Code { get; set; }

        public JToken Data { get; set; }
    }
}
