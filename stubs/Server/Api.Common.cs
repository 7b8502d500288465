// Stand-in for the app's PHP backend: common/* (session, profile, medals, notices, feedback), qrcode/* and share/*.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Wellavio.Server
{
    public static partial class Api
    {
        /// <summary>Medals earned from what the teacher did (8 classes, 9 students, 10 homework sent), plus any given by hand (Account.Medals).</summary>
        static Dictionary<string, int> Medals(ServerState s, Account a)
        {
            int Level(int n, int l1, int l2, int l3) => n >= l3 ? 3 : n >= l2 ? 2 : n >= l1 ? 1 : 0;
            var classes = s.Classes.Where(x => x.TeacherId == a.Id).ToList();
            var earned = new Dictionary<string, int>
            {
                ["8"] = Level(classes.Count, 1, 3, 5),
                ["9"] = Level(classes.SelectMany(x => x.StudentIds).Distinct().Count(), 1, 20, 50),
                ["10"] = Level(s.Homework.Where(x => x.TeacherId == a.Id).Select(x => x.PartsId).Distinct().Count(), 1, 10, 50),
            };
            foreach (var m in a.Medals)
                earned[m.Key] = Math.Max(m.Value, earned.TryGetValue(m.Key, out var v) ? v : 0);
            return earned.Where(x => x.Value > 0).ToDictionary(x => x.Key, x => x.Value);
        }

        static void CommonRoutes()
        {
            On("common/logout", c =>
            {
                c.S.Sessions.Remove(c.Sid);
                c.Changed = true;
                return Ok("");
            });

            // The account, its sessions and classes go; a dean's school goes too.
            On("common/delete_account", c =>
            {
                var me = c.Me;
                foreach (var sid in c.S.Sessions.Where(x => x.Value == me.Id).Select(x => x.Key).ToList())
                    c.S.Sessions.Remove(sid);
                c.S.Classes.RemoveAll(x => x.TeacherId == me.Id);
                foreach (var team in c.S.Teams.Where(x => x.DeanId == me.Id).ToList())
                {
                    foreach (var a in TeamMembers(c.S, team.Id))
                        a.TeamId = 0;
                    c.S.Teams.Remove(team);
                }
                c.S.Accounts.Remove(me);
                c.Changed = true;
                return Ok("");
            });

            On("common/modify_password", c =>
            {
                if (c["old"] != c.Me.Password)
                    return Fail("原密码错误", ErrorParam);
                if (string.IsNullOrEmpty(c["new"]))
                    return Fail("新密码不能为空", ErrorParam);
                c.Me.Password = c["new"];
                c.Changed = true;
                return Ok("");
            });

            On("common/set_head", c =>
            {
                c.Me.HeadUrl = c.Str("head");
                c.Changed = true;
                return Ok("");
            });

            // A one-time pass for the companion app's account/external_login.
            On("common/start_app_param", c =>
            {
                c.Me.AppPass = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant();
                c.Changed = true;
                return Ok(c.Me.AppPass);
            });

            On("common/achieve", c => Ok(Medals(c.S, c.Me).Select(x => new { medal_id = x.Key, medal_level = x.Value.ToString() }).ToList()));

            On("common/get_course_list_by_teacher", c => Ok(c.S.Catalog.Courses.Select(CourseJson).ToList()));

            // A notice to this teacher (or to everyone).
            On("common/message", c =>
            {
                var n = c.S.Notices.FirstOrDefault(x => x.Id == c.Int("id") && (x.ToUser == "" || x.ToUser == c.Me.Id));
                if (n == null)
                    return Fail("消息不存在", NotExists);
                return Ok(new[] { new { Id = n.Id, Title = n.Title, Content = n.Content, Type = n.Type, from_user = n.FromUser, to_user = n.ToUser, send_time = n.SendTime } });
            });

            // Multipart: data = Base64(JSON), file1..file9 images; kept under feedback/ in the data folder.
            On("common/feedback", c =>
            {
                var entry = new JObject
                {
                    ["account_id"] = c.Me.Id,
                    ["time"] = ServerState.Now,
                    ["data"] = c.Base64Json("data"),
                };
                var files = new JArray();
                if (c.Files != null)
                {
                    var dir = Path.Combine(c.S.DataDir, "feedback");
                    Directory.CreateDirectory(dir);
                    foreach (var f in c.Files)
                    {
                        var name = $"{c.S.NewId()}_{Path.GetFileName(f.FileName)}";
                        using (var fs = File.Create(Path.Combine(dir, name)))
                            f.CopyTo(fs);
                        files.Add(name);
                    }
                }
                entry["files"] = files;
                c.S.Feedback.Add(entry);
                c.Changed = true;
                return Ok("");
            });

            // Base64 of the scanned text ("ONLY://..."): a catalogue courseware code (type 20) or a desktop sign-in "ONLY://login/<token>" (type 10).
            On("qrcode/scan_qrcode", c =>
            {
                var text = Encoding.UTF8.GetString(Convert.FromBase64String(c.Str("qrcodestring")));
                const string login = "ONLY://login/";
                if (text.StartsWith(login) && text.Length > login.Length)
                    return Ok(new { type = 10, data = text.Substring(login.Length) });
                var q = c.S.Catalog.Qrcodes.FirstOrDefault(x => x.Text == text);
                if (q == null)
                    return Fail("无法识别该二维码", NotExists);
                return Ok(new
                {
                    type = 20,
                    data = new
                    {
                        Id = q.Id.ToString(),
                        Name = q.Name,
                        course_id = q.CourseId,
                        unit_id = q.UnitId,
                        Videos = q.Videos.Select(v => new { video_id = v.VideoId, Name = v.Name }).ToList(),
                        Contents = q.Contents.Select(x => new { content_type = x.ContentType, Content = x.Content, Note = x.Note }).ToList(),
                    },
                });
            });

            On("qrcode/scan_qrcode_login", c =>
            {
                var token = c.Str("qrcodestring");
                if (token.Length == 0)
                    return Fail("二维码已失效", ErrorParam);
                c.S.DesktopLogins[token] = c.Me.Id;
                c.Changed = true;
                return Ok("");
            });

            // A student's report page (id from class/student_info's report_id); message is "title||description".
            On("share/share_report", c =>
            {
                if (!c.S.Students.Any(x => x.Reports.ContainsKey(c.Int("id"))))
                    return Fail("报告不存在", NotExists);
                return Ok(new { url = $"{c.BaseUrl}share/report/{c.Int("id")}", message = $"{c.Str("name")}的学习报告||{c.Str("name")}最近的练习情况" });
            });

            // A talkie homework page (id: the homework part).
            On("share/get_talkie_share", c =>
            {
                var p = c.S.Homework.FirstOrDefault(x => x.PartsId == c.Int("id"));
                if (p == null)
                    return Fail("分享内容不存在", NotExists);
                return Ok(new { url = $"{c.BaseUrl}share/talkie/{p.PartsId}", message = "听说练习", name = p.Name });
            });
        }

        /// <summary>The text of the agreement, the privacy policy or a help page ("help/name"), or null when there is none.</summary>
        internal static string InfoPageText(string name)
        {
            if (name == "user_agreement")
                return "用户服务协议\n使用本应用即表示您同意按本协议使用老师账号、班级与练习服务。";
            if (name == "privacy_policy")
                return "隐私政策\n本应用只为提供服务收集您的手机号、姓名与头像，不向第三方出售。";
            if (name.StartsWith("help/") && name.Length > 5)
                return "帮助：" + name.Substring(5) + "\n如有问题，请在“设置 - 联系我们”中反馈。";
            return null;
        }

        /// <summary>The text of a shared page, or null when there is none.</summary>
        internal static string SharePageText(ServerState s, string kind, string id)
        {
            if (kind == "report" && int.TryParse(id, out var rid))
            {
                var st = s.Students.FirstOrDefault(x => x.Reports.ContainsKey(rid));
                return st == null ? null : $"{st.Name}的学习报告\n" + JsonConvert.SerializeObject(Report(s, st, 0), Formatting.Indented);
            }
            if (kind == "talkie" && int.TryParse(id, out var pid))
            {
                var p = s.Homework.FirstOrDefault(x => x.PartsId == pid);
                return p == null ? null : $"听说练习 {p.Name}\n" + string.Join("\n", s.Catalog.Talkie.Where(x => x.UnitId == p.UnitId).Select(x => x.Content));
            }
            return null;
        }
    }
}
