// Stand-in for the app's PHP backend: the call context, the answer, the controller/action table and shared helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Wellavio.Server
{
    /// <summary>One request: its form fields, the logged-in account and the state.</summary>
    public sealed class Call
    {
        public ServerState S;
        public Dictionary<string, string> F;
        public IFormFileCollection Files;
        public Account Me;
        public string Sid;
        public string BaseUrl;
        public HttpContext Http;
        /// <summary>Set by a handler that changed the state; the state is then saved.</summary>
        public bool Changed;

        public string this[string key] => F.TryGetValue(key, out var v) ? v : null;
        public string Str(string key) => (this[key] ?? "").Trim();
        public int Int(string key, int def = 0) => int.TryParse(this[key], out var v) ? v : def;
        public List<string> List(string key) => Str(key).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
        public List<int> IntList(string key) => List(key).Select(x => int.TryParse(x, out var v) ? v : 0).Where(x => x != 0).ToList();
        /// <summary>A form field holding Base64(UTF-8(JSON)).</summary>
        public JToken Base64Json(string key) => JToken.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Str(key))));
    }

    /// <summary>The answer: code (RequestResultCode) and data (the error text on failure).</summary>
    public sealed class Reply
    {
        public int Code;
        public JToken Data;
    }

    public static partial class Api
    {
        // RequestResultCode values as the client compares them.
        internal const int Success = 200, Unauthorized = 401, NotFound = 404, ErrorParam = 414, ErrorServer = 500,
            DoneAlready = 601, NotExists = 602, NeeConfirm = 801;

        static readonly Dictionary<string, Func<Call, Reply>> Routes = new Dictionary<string, Func<Call, Reply>>();

        static Api()
        {
            AccountRoutes();
            TeacherRoutes();
            ClassRoutes();
            HomeworkRoutes();
            SuperRoutes();
            ShopRoutes();
            CommonRoutes();
            NimRoutes();
        }

        static void On(string controllerAction, Func<Call, Reply> handler) => Routes[controllerAction] = handler;

        internal static Reply Dispatch(Call call, string controller, string action)
        {
            if (!Routes.TryGetValue(controller + "/" + action, out var handler))
                return Fail($"未知的接口 {controller}/{action}", NotFound);
            if (controller != "account" && controller != "nim" && call.Me == null)
                return Fail("请先登录", Unauthorized);
            try
            {
                return handler(call);
            }
            catch (Exception e) when (e is FormatException || e is JsonException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
            {
                return Fail("参数错误：" + e.Message, ErrorParam);
            }
            catch (Exception e)
            {
                Console.WriteLine($"{controller}/{action} failed: {e}");
                return Fail("服务器错误：" + e.Message, ErrorServer);
            }
        }

        internal static Reply Ok(object data = null) =>
            new Reply { Code = Success, Data = data == null ? JValue.CreateNull() : data as JToken ?? JToken.FromObject(data) };

        internal static Reply Fail(string text, int code = ErrorServer) => new Reply { Code = code, Data = new JValue(text) };

        internal static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));

        /// <summary>Null for an empty image, so models that ignore null keep their default avatar.</summary>
        internal static string Head(string url) => string.IsNullOrEmpty(url) ? null : url;

        internal static string TimeText(long t) => t == 0 ? "" : DateTimeOffset.FromUnixTimeSeconds(t).ToLocalTime().ToString("yyyy-MM-dd HH:mm");

        /// <summary>The classes the account may see and manage: its own, and as a dean all of its team.</summary>
        internal static bool CanManage(Call c, ClassRoom cls)
        {
            if (cls == null) return false;
            if (cls.TeacherId == c.Me.Id) return true;
            var owner = c.S.AccountById(cls.TeacherId);
            return owner != null && owner.TeamId != 0 && c.S.Teams.Any(t => t.Id == owner.TeamId && t.DeanId == c.Me.Id);
        }

        internal static List<Account> TeamMembers(ServerState s, int teamId) =>
            teamId == 0 ? new List<Account>() : s.Accounts.Where(x => x.TeamId == teamId).ToList();

        internal static Team DeanTeam(Call c) => c.S.Teams.FirstOrDefault(x => x.DeanId == c.Me.Id);

        /// <summary>Leaves a system notice for an account (common/message reads it) and announces it through IM (CommonMessage).</summary>
        internal static void Notify(Call c, string toId, string title, string content)
        {
            var notice = new Notice { Id = c.S.NewId(), Title = title, Content = content, Type = 1, FromUser = c.Me.Id, ToUser = toId, SendTime = ServerState.Now };
            c.S.Notices.Add(notice);
            ImNotify(c.S, toId, ImCommonMessage, notice.Id);
        }
    }
}
