using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Wellavio.Shared.Core;

namespace Wellavio.Shared
{
    /// <summary>
    /// 服务器接口。Every call is a POST to {server}index.php?m=rest&amp;c={controller}&amp;a={action}
    /// with the parameters as form fields, answered by JSON {"code", "data"}. The login session is
    /// the cookie kept in one CookieContainer; Init starts a new one.
    /// Nothing here throws to the caller: a failure comes back as a RequestResult whose Data holds
    /// the error text, and no network gives Offline. No await resumes on the caller's context,
    /// because callers also block on these tasks from the UI thread.
    /// </summary>
    public static class RestService
    {
        private const string DefaultServer = "https://new.portal.example/";
        private const string OfflineText = "网络连接失败，请检查网络设置";

        private static readonly object _lock = new object();
        private static CookieContainer _cookies;
        private static HttpClient _client;
        // Set by the first "not logged in" answer of a session, so parallel requests start only
        // one forced re-login; Init clears it.
        private static bool _reloginStarted;

        /// <summary>
        /// The setting WELLAVIO_SERVER, read on each call, or the portal the app names; always ends
        /// with '/'.
        /// </summary>
        public static string ServerUrl
        {
            get
            {
                var server = Environment.GetEnvironmentVariable("WELLAVIO_SERVER");
                if (string.IsNullOrWhiteSpace(server))
                {
                    server = DefaultServer;
                }
                return server.EndsWith("/") ? server : server + "/";
            }
        }

        /// <summary>
        /// Starts a new session: the old cookies are dropped. A request still running keeps the
        /// client it started on.
        /// </summary>
        public static void Init()
        {
            var cookies = new CookieContainer();
            var client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, UseCookies = true })
            {
                Timeout = TimeSpan.FromSeconds(30),
            };
            lock (_lock)
            {
                _cookies = cookies;
                _client = client;
                _reloginStarted = false;
            }
        }

        public static CookieContainer GetCookie()
        {
            lock (_lock)
            {
                if (_cookies == null)
                {
                    Init();
                }
                return _cookies;
            }
        }

        private static HttpClient Client
        {
            get
            {
                lock (_lock)
                {
                    if (_client == null)
                    {
                        Init();
                    }
                    return _client;
                }
            }
        }

        /// <summary>
        /// Posts dynamiParm (null for none) as a url-encoded form; with isMultipart, or with files,
        /// as a multipart form together with the files.
        /// </summary>
        public static Task<RequestResult> SendRequest(Dictionary<string, string> dynamiParm, string controller, string action, bool isMultipart = false, List<HttpFormItem> files = null)
        {
            if (isMultipart || files != null)
            {
                return PostForm(files, controller, action, dynamiParm, null);
            }
            return Post(controller, action, () => new FormUrlEncodedContent(dynamiParm ?? new Dictionary<string, string>()), CancellationToken.None);
        }

        /// <summary>
        /// The form some callers write with named arguments. No caller asks for a cached answer, so
        /// checkCache changes nothing: every request goes to the server. It has no default, so
        /// calls with three arguments stay with the overload above.
        /// </summary>
        public static Task<RequestResult> SendRequest(Dictionary<string, string> parameters, string module, string action, bool checkCache)
        {
            return SendRequest(parameters, module, action, false, null);
        }

        /// <summary>
        /// Posts a multipart form: the dynamiParm fields (null for none), then one part per item.
        /// The streams of file items are read and closed by the send.
        /// </summary>
        public static Task<RequestResult> PostForm(List<HttpFormItem> formDatas, string controller, string action, Dictionary<string, string> dynamiParm, CancellationTokenSource cancellation)
        {
            return Post(controller, action, () =>
            {
                var content = new MultipartFormDataContent();
                if (dynamiParm != null)
                {
                    foreach (var field in dynamiParm)
                    {
                        content.Add(new StringContent(field.Value ?? string.Empty), field.Key);
                    }
                }
                if (formDatas != null)
                {
                    foreach (var item in formDatas)
                    {
                        if (item.FileContent != null)
                        {
                            content.Add(new StreamContent(item.FileContent), item.Key, item.FileName ?? item.Key);
                        }
                        else
                        {
                            content.Add(new StringContent(item.Value ?? string.Empty), item.Key);
                        }
                    }
                }
                return content;
            }, cancellation?.Token ?? CancellationToken.None);
        }

        private static async Task<RequestResult> Post(string controller, string action, Func<HttpContent> makeContent, CancellationToken token)
        {
            RequestResult result;
            try
            {
                var url = string.Format("{0}index.php?m=rest&c={1}&a={2}", ServerUrl, Uri.EscapeDataString(controller ?? string.Empty), Uri.EscapeDataString(action ?? string.Empty));
                using (var content = makeContent())
                using (var response = await Client.PostAsync(url, content, token).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    result = Parse(text, response.StatusCode);
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is IOException)
            {
                // No answer at all: no network, server unreachable, or timed out.
                result = Failed(RequestResultCode.Offline, OfflineText);
            }
            catch (Exception e)
            {
                result = Failed(RequestResultCode.ErrorServer, "请求失败：" + e.Message);
            }

            if (result.Code == RequestResultCode.Unauthorized)
            {
                Relogin(result.Data.ToString());
            }
            return result;
        }

        /// <summary>
        /// Reads {"code", "data"}. Dates stay text, so Data.ToString() gives back what the server
        /// sent. An answer in another shape counts as a server error.
        /// </summary>
        private static RequestResult Parse(string text, HttpStatusCode status)
        {
            JObject json = null;
            try
            {
                using (var reader = new JsonTextReader(new StringReader(text ?? string.Empty)) { DateParseHandling = DateParseHandling.None })
                {
                    json = JObject.Load(reader);
                }
            }
            catch (JsonException)
            {
            }

            if (json == null || !int.TryParse(json["code"]?.ToString(), out var code))
            {
                return Failed(RequestResultCode.ErrorServer, string.Format("服务器返回数据错误({0})", (int)status));
            }

            var result = new RequestResult { Code = (RequestResultCode)code, Data = json["data"] ?? JValue.CreateNull() };
            if (result.Code != RequestResultCode.Success && string.IsNullOrEmpty(result.Data.ToString()))
            {
                result.Data = new JValue(string.Format("请求失败({0})", code));
            }
            return result;
        }

        private static RequestResult Failed(RequestResultCode code, string text)
        {
            return new RequestResult { Code = code, Data = new JValue(text) };
        }

        /// <summary>
        /// The session has expired on the server: the app's forced re-login shows the text and
        /// goes back to the login page (it does nothing when nobody is logged in).
        /// </summary>
        private static void Relogin(string text)
        {
            lock (_lock)
            {
                if (_reloginStarted)
                {
                    return;
                }
                _reloginStarted = true;
            }
            try
            {
                if (Mvx.IoCProvider?.Resolve<IMvxAppStart>() is WellavioAppStart appStart)
                {
                    appStart.Relogin(string.IsNullOrEmpty(text) ? "请重新登录" : text);
                }
            }
            catch (Exception)
            {
                // Without a started app (nothing registered) there is no login page to go back to;
                // the caller still gets the failed result.
            }
        }
    }
}
