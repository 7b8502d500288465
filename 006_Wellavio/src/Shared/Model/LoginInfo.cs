using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// The signed-in account as the login answer gives it. Current is null while nobody is signed
    /// in; Account is set by the client, not by the server.
    /// </summary>
    public class LoginInfo
    {
        public static LoginInfo Current { get; set; }

        /// <summary>
        /// Teacher, or Dean once the server has said so (teacher/is_admin).
        /// </summary>
        public static RoleType RoleType { get; set; } = RoleType.Teacher;

        /// <summary>
        /// Raised on the main thread after Update has refreshed the login info.
        /// </summary>
        public static event Action Updated;

        // The credentials of the last successful login, for Update to sign in again.
        private static string _account;
        private static string _password;

        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// The messaging (IM) token, not a server session token.
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("actived")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool Actived { get; set; }

        /// <summary>
        /// Server time (unix seconds) of the previous login.
        /// </summary>
        [JsonProperty("last_login_time")]
        public long LastLoginTime { get; set; }

        [JsonIgnore]
        public string Account { get; set; }

        /// <summary>
        /// Signs in and, on success, fills Current. newSession starts a fresh server session
        /// first, as an automatic login at start does.
        /// The source names no login action: it is account/login, named plainly after its
        /// neighbours (account/external_login, account/get_head), which also send role 4.
        /// </summary>
        public static async Task<RequestResult> DoLoginAsync(string account, string password, bool newSession = false)
        {
            if (newSession)
            {
                RestService.Init();
            }
            var result = await RestService.SendRequest(new Dictionary<string, string>
            {
                { "account", account },
                { "password", password },
                { "role", "4" },
            }, "account", "login").ConfigureAwait(false);
            if (result.Code != RequestResultCode.Success)
            {
                return result;
            }

            LoginInfo info;
            try
            {
                info = JsonConvert.DeserializeObject<LoginInfo>(result.Data.ToString());
            }
            catch (JsonException)
            {
                info = null;
            }
            if (info == null)
            {
                return new RequestResult { Code = RequestResultCode.ErrorServer, Data = "登录信息错误" };
            }
            info.Account = account;
            Current = info;
            _account = account;
            _password = password;
            return result;
        }

        /// <summary>
        /// Refreshes the login info after the account was stopped or activated. No endpoint returns
        /// it apart from the login, so the last login is repeated; with no saved credentials (an
        /// external start) Current stays as it is. notify raises Updated afterwards.
        /// </summary>
        public static async void Update(bool notify)
        {
            if (Current != null && !string.IsNullOrEmpty(_account))
            {
                await DoLoginAsync(_account, _password).ConfigureAwait(false);
            }
            if (notify)
            {
                Device.BeginInvokeOnMainThread(() => Updated?.Invoke());
            }
        }
    }
}
