// Stand-in for the app's PHP backend: the web host, index.php routing, the PHPSESSID session and the served files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Wellavio.Server
{
    public static class ServerApp
    {
        /// <summary>Data folder when --data is not given.</summary>
        public static string DefaultDataDir =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".wellavio-server");

        /// <summary>Builds the server from command-line arguments (--urls as for any ASP.NET Core app, --data &lt;folder&gt;).</summary>
        public static WebApplication Build(string[] args)
        {
            string dataDir = null;
            var rest = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                    dataDir = args[++i];
                else
                    rest.Add(args[i]);
            }
            return Build(rest.ToArray(), dataDir ?? DefaultDataDir);
        }

        /// <summary>Builds the server listening on url (port 0 picks a free one; read app.Urls after StartAsync) with its data in dataDir.</summary>
        public static WebApplication Build(string url, string dataDir)
        {
            return Build(new[] { "--urls", url }, dataDir);
        }

        static WebApplication Build(string[] args, string dataDir)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var state = ServerState.Load(Path.GetFullPath(dataDir));
            builder.Services.AddSingleton(state);
            var app = builder.Build();
            app.UseStaticFiles(new StaticFileOptions
            {
                FileProvider = new PhysicalFileProvider(state.FilesDir),
                RequestPath = "/files",
                ServeUnknownFileTypes = true,
            });
            app.Map("/index.php", (HttpContext ctx) => Handle(ctx, state));
            app.MapGet("/share/{kind}/{id}", (HttpContext ctx, string kind, string id) => SharePage(ctx, state, kind, id));
            app.MapGet("/{name}.html", (string name) => InfoPage(name));
            app.MapGet("/help/{name}.html", (string name) => InfoPage("help/" + name));
            Console.WriteLine($"Wellavio server stand-in: data folder {state.DataDir}");
            return app;
        }

        /// <summary>The state of a built server, for tests to arrange and check.</summary>
        public static ServerState State(this WebApplication app) => app.Services.GetRequiredService<ServerState>();

        static async Task Handle(HttpContext ctx, ServerState state)
        {
            var req = ctx.Request;
            var form = new Dictionary<string, string>();
            foreach (var q in req.Query)
                form[q.Key] = q.Value.ToString();
            IFormFileCollection files = null;
            if (req.HasFormContentType)
            {
                var f = await req.ReadFormAsync();
                foreach (var kv in f)
                    form[kv.Key] = kv.Value.ToString();
                files = f.Files;
            }
            string controller = req.Query["c"], action = req.Query["a"];

            var sid = req.Cookies["PHPSESSID"];
            Reply reply;
            lock (state)
            {
                var call = new Call
                {
                    S = state,
                    F = form,
                    Files = files,
                    Sid = sid,
                    BaseUrl = $"{req.Scheme}://{req.Host}/",
                    Http = ctx,
                };
                if (sid != null && state.Sessions.TryGetValue(sid, out var uid))
                    call.Me = state.AccountById(uid);
                reply = Api.Dispatch(call, controller ?? "", action ?? "");
                if (call.Changed)
                    state.Save();
            }
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(JsonConvert.SerializeObject(new { code = reply.Code, data = reply.Data }));
        }

        /// <summary>Starts a session for an account and sets the PHPSESSID cookie.</summary>
        internal static void StartSession(Call call, Account a)
        {
            var sid = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            call.S.Sessions[sid] = a.Id;
            call.Sid = sid;
            call.Me = a;
            call.Http.Response.Cookies.Append("PHPSESSID", sid, new CookieOptions { Path = "/", HttpOnly = true });
        }

        /// <summary>A page the app opens in its web view (agreement, privacy policy, help), as plain HTML.</summary>
        static IResult InfoPage(string name)
        {
            var body = Api.InfoPageText(name);
            if (body == null)
                return Results.NotFound();
            return Results.Content("<html><head><meta charset=\"utf-8\"></head><body><pre>" + System.Net.WebUtility.HtmlEncode(body) + "</pre></body></html>", "text/html; charset=utf-8");
        }

        /// <summary>The page a shared link opens: the student's report or a talkie share, as plain HTML.</summary>
        static IResult SharePage(HttpContext ctx, ServerState state, string kind, string id)
        {
            string body;
            lock (state)
                body = Api.SharePageText(state, kind, id);
            if (body == null)
                return Results.NotFound();
            return Results.Content("<html><head><meta charset=\"utf-8\"></head><body><pre>" + System.Net.WebUtility.HtmlEncode(body) + "</pre></body></html>", "text/html; charset=utf-8");
        }
    }
}
