// Stand-in for the web the app calls. It answers by the request's host, as a proxy sees it:
// webapi.tracking.example is the tracking API (login against data/users.json, GPS fixes replayed from
// data/fixes.json, one further fix a call), any other host gets its files from sites/<host>/.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace TrackingServer
{
    public static class Server
    {
        static readonly string data = Path.Combine(AppContext.BaseDirectory, "data");
        static readonly string sites = Path.Combine(AppContext.BaseDirectory, "sites");

        // Starts listening on url (port 0: a free one); app.Urls gives the address taken.
        public static WebApplication Start(string url)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            var app = builder.Build();
            var calls = new ConcurrentDictionary<string, int>();
            app.Run(context => Answer(context, calls));
            app.Start();
            return app;
        }

        static Task Answer(HttpContext context, ConcurrentDictionary<string, int> calls)
        {
            var path = context.Request.Path.Value;
            if (context.Request.Host.Host == "webapi.tracking.example")
            {
                var login = Regex.Match(path, "^/api/+login/([^/]*)/([^/]*)$");
                if (login.Success)
                    return Json(context, Login(WebUtility.UrlDecode(login.Groups[1].Value), WebUtility.UrlDecode(login.Groups[2].Value)));
                var position = Regex.Match(path, "^/api/+Gps/[^/]*/position/([^/]*)$");
                if (position.Success)
                    return Json(context, Position(position.Groups[1].Value, calls));
            }
            else
            {
                var file = Path.Combine(sites, context.Request.Host.Host, path.Trim('/') == "" ? "index.html" : path.Trim('/'));
                if (File.Exists(file))
                {
                    context.Response.ContentType = file.EndsWith(".png") ? "image/png" : file.EndsWith(".html") ? "text/html" : "application/json";
                    return context.Response.SendFileAsync(file);
                }
            }
            context.Response.StatusCode = 404;
            return Task.CompletedTask;
        }

        static Task Json(HttpContext context, JsonNode answer)
        {
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(answer.ToJsonString());
        }

        static JsonNode Login(string user, string password)
        {
            var match = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "users.json"))).AsArray()
                .FirstOrDefault(u => (string)u["VdmUser"] == user && (string)u["VdmPassword"] == password);
            if (match == null)
                return new JsonObject { ["Status"] = 0, ["Error"] = "Usuario o contraseña incorrectos", ["Token"] = null };
            match["Error"] = null;
            match["Token"] = Guid.NewGuid().ToString("N");
            return match;
        }

        static JsonNode Position(string unitId, ConcurrentDictionary<string, int> calls)
        {
            var unit = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "fixes.json")))[unitId];
            if (unit == null)
                return new JsonObject { ["totalItemsCount"] = 0, ["items"] = new JsonArray(), ["error"] = "unknown unit " + unitId };
            var fixes = unit["fixes"].AsArray();
            var fix = fixes[Math.Min(calls.AddOrUpdate(unitId, 0, (id, n) => n + 1), fixes.Count - 1)];
            var pos = new JsonObject { ["y"] = fix[0].DeepClone(), ["x"] = fix[1].DeepClone(), ["s"] = fix[2].DeepClone(), ["t"] = fix[3].DeepClone() };
            var item = new JsonObject { ["nm"] = unit["nm"].DeepClone(), ["id"] = unit["id"].DeepClone(), ["pos"] = pos };
            return new JsonObject { ["totalItemsCount"] = 1, ["indexFrom"] = 0, ["indexTo"] = 0, ["items"] = new JsonArray(item), ["error"] = null };
        }
    }
}
