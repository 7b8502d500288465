// Stand-in for NIM's cloud, inside the backend's stand-in: per-account queues of the server's custom notifications and of the messages clients send (nim/*).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Wellavio.Server
{
    public static partial class Api
    {
        // ImMessageSubType values of the notices the server sends (the app's MessageAttach: Type 10, SubType, Data).
        internal const int ImAccountStop = 103, ImAccountActive = 104, ImClassAdmin = 106, ImClassAdminResult = 108, ImCommonMessage = 110, ImRequestVip = 115;

        /// <summary>Queues a custom notification for an account: its content is the MessageAttach JSON the app reads.</summary>
        internal static void ImNotify(ServerState s, string toId, int subType, object data) =>
            Enqueue(s, toId, new JObject { ["notification"] = new JObject { ["Type"] = 10, ["SubType"] = subType, ["Data"] = data.ToString() }.ToString(Formatting.None) });

        /// <summary>Only accounts of this server fetch a queue (students use another app).</summary>
        static void Enqueue(ServerState s, string toId, JObject item)
        {
            if (s.AccountById(toId) == null)
                return;
            if (!s.ImQueues.TryGetValue(toId, out var queue))
                s.ImQueues[toId] = queue = new List<JObject>();
            queue.Add(item);
        }

        /// <summary>The IM account calling: its id (accid) and the IM token handed out at login.</summary>
        static Account ImAccount(Call c) => c.S.Accounts.FirstOrDefault(x => x.Token != null && x.Id == c.Str("accid") && x.Token == c.Str("token"));

        static void NimRoutes()
        {
            // The account's queue, oldest first; fetching empties it.
            On("nim/pull", c =>
            {
                var me = ImAccount(c);
                if (me == null)
                    return Fail("IM 账号或令牌无效", Unauthorized);
                if (!c.S.ImQueues.Remove(me.Id, out var items))
                    return Ok(new JArray());
                c.Changed = true;
                return Ok(new JArray(items));
            });

            // A message to an account (session_type 0) or to a class's team (1, the class's im_id): queued for the
            // other members, the session named as they see it (the sender, or the team), with the sender's name as its nick.
            On("nim/send", c =>
            {
                var me = ImAccount(c);
                if (me == null)
                    return Fail("IM 账号或令牌无效", Unauthorized);
                var team = c.Str("session_type") == "1";
                var to = team ? c.S.Classes.Where(x => x.ImId == c.Str("session_id")).Select(x => x.TeacherId).ToList() : c.List("session_id");
                var message = new JObject
                {
                    ["session_id"] = team ? c.Str("session_id") : me.Id,
                    ["session_type"] = c.Int("session_type"),
                    ["msg_type"] = c.Int("msg_type"),
                    ["content"] = c.Str("content"),
                    ["from"] = me.Id,
                    ["nick"] = me.Name,
                    ["time"] = long.TryParse(c["time"], out var t) ? t : ServerState.Now * 1000,
                    ["ext"] = c.Str("ext").Length > 0 ? JObject.Parse(c.Str("ext")) : null,
                };
                foreach (var id in to.Where(x => x != me.Id))
                    Enqueue(c.S, id, new JObject { ["message"] = message });
                c.Changed = true;
                return Ok("");
            });
        }
    }
}
