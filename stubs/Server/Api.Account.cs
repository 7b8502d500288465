// Stand-in for the app's PHP backend: account/* (login, registration by SMS code, password reset, crash reports).
using System;
using System.Security.Cryptography;

namespace Wellavio.Server
{
    public static partial class Api
    {
        static void AccountRoutes()
        {
            On("account/login", c =>
            {
                if (c.Str("role") != "4")
                    return Fail("只有老师可以登录", ErrorParam);
                var a = c.S.FindAccount(c.Str("account"));
                if (a == null)
                    return Fail("账号不存在", NotFound);
                if (a.Password != c["password"])
                    return Fail("密码错误", ErrorParam);
                return LoggedIn(c, a);
            });

            // The pass is what common/start_app_param handed out; it works once.
            On("account/external_login", c =>
            {
                var a = c.S.FindAccount(c.Str("account"));
                if (a == null || string.IsNullOrEmpty(a.AppPass) || a.AppPass != c["pass"])
                    return Fail("登录信息已失效，请重新登录", ErrorParam);
                a.AppPass = null;
                return LoggedIn(c, a);
            });

            // Name and head image Base64-encoded, for the login page's avatar preview.
            On("account/get_head", c =>
            {
                var a = c.S.FindAccount(c.Str("account"));
                if (a == null)
                    return Fail("账号不存在", NotFound);
                return Ok(new { name = B64(a.Name), head_url = B64(a.HeadUrl) });
            });

            On("account/check_register", c =>
            {
                var phone = c.Str("account");
                if (phone.Length != 11)
                    return Fail("手机号格式错误", ErrorParam);
                if (c.S.FindAccount(phone) != null)
                    return Fail("该手机号已注册", DoneAlready);
                return Ok("");
            });

            // No SMS gateway here: the code is printed on the server's console.
            On("account/send_msg", c =>
            {
                var phone = c.Str("account");
                if (phone.Length != 11)
                    return Fail("手机号格式错误", ErrorParam);
                var code = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
                c.S.SmsCodes[phone] = code;
                c.S.VerifiedPhones.Remove(phone);
                Console.WriteLine($"SMS to {phone}: verification code {code}");
                return Ok("");
            });

            On("account/check_msg", c =>
            {
                var phone = c.Str("account");
                if (!c.S.SmsCodes.TryGetValue(phone, out var code) || code != c.Str("code"))
                    return Fail("验证码错误", ErrorParam);
                c.S.SmsCodes.Remove(phone);
                c.S.VerifiedPhones.Add(phone);
                return Ok("");
            });

            // Registration: a teacher account outside any school until a dean adds it (teacher/add activates it).
            On("account/add_admin", c =>
            {
                var phone = c.Str("account");
                if (!c.S.VerifiedPhones.Contains(phone))
                    return Fail("请先验证手机号", ErrorParam);
                if (c.S.FindAccount(phone) != null)
                    return Fail("该手机号已注册", DoneAlready);
                if (string.IsNullOrEmpty(c["password"]) || string.IsNullOrWhiteSpace(c["name"]))
                    return Fail("密码和姓名不能为空", ErrorParam);
                c.S.NewTeacher(phone, c["password"], c.Str("name"), false, null);
                c.S.VerifiedPhones.Remove(phone);
                c.Changed = true;
                return Ok("");
            });

            On("account/reset_password", c =>
            {
                var phone = c.Str("account");
                var a = c.S.FindAccount(phone);
                if (a == null)
                    return Fail("账号不存在", NotFound);
                if (!c.S.VerifiedPhones.Contains(phone))
                    return Fail("请先验证手机号", ErrorParam);
                if (string.IsNullOrEmpty(c["password"]))
                    return Fail("密码不能为空", ErrorParam);
                a.Password = c.Str("password");
                c.S.VerifiedPhones.Remove(phone);
                c.Changed = true;
                return Ok("");
            });

            // Crash report from the app: printed on the console.
            On("account/exception", c =>
            {
                Console.WriteLine($"Crash report from user '{c["user_id"]}' ({c["device_brand"]} {c["device_model"]}, {c["version_name"]}):\n{c["data"]}");
                return Ok("");
            });
        }

        /// <summary>Starts the session and answers the LoginInfo the app reads: id, IM token, actived (0/1), last login time.</summary>
        static Reply LoggedIn(Call c, Account a)
        {
            ServerApp.StartSession(c, a);
            a.Token ??= Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            var last = a.LastLoginTime == 0 ? ServerState.Now : a.LastLoginTime;
            a.LastLoginTime = ServerState.Now;
            c.Changed = true;
            return Ok(new { id = a.Id, token = a.Token, actived = a.TeamId != 0 ? 1 : 0, last_login_time = last });
        }
    }
}
