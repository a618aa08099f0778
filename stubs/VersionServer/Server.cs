// Stands in for the product's version server (not to be had), which the update check asks through
// 042 RequestHelper: GET api/client/getVersionList (optional times[0], times[1] as yyyy/MM/dd HH:mm:ss,
// a range of fa_time) and GET api/client/getVersionListTwo (name, is_test, page, pageSize). It answers
// {code, msg, data} as 042 ResponseInfo / Pagination / ApiClientGetVersion read it, from a JSON array of
// version records (ApiClientGetVersion's fields, plus is_test) given on the command line.
// Usage: dotnet run --project stubs/VersionServer -- <port> <records.json>   (listens on 127.0.0.1 only)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace VersionServer
{
    public sealed class Server : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<JsonObject> _records;

        public Server(int port, string recordsFile)
        {
            _records = JsonNode.Parse(File.ReadAllText(recordsFile)).AsArray().Select(n => n.AsObject()).ToList();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: VersionServer <port> <records.json>");
                return 2;
            }
            using (new Server(port, args[1]))
            {
                Console.WriteLine($"VersionServer listening on http://127.0.0.1:{port}/ (Ctrl+C stops it)");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; } // the listener was stopped
                int status;
                JsonObject body;
                try { (status, body) = Answer(context.Request); }
                catch (Exception e) { (status, body) = (400, Reply("400", e.Message, null)); }
                var bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private (int, JsonObject) Answer(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath;
            var query = HttpUtility.ParseQueryString(request.Url.Query);
            if (path.EndsWith("/api/client/getVersionList"))
            {
                IEnumerable<JsonObject> found = _records;
                if (query["times[0]"] != null && query["times[1]"] != null)
                {
                    var from = DateTime.ParseExact(query["times[0]"], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    var to = DateTime.ParseExact(query["times[1]"], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    found = found.Where(r => FaTime(r) >= from && FaTime(r) <= to);
                }
                return (200, Reply("200", "ok", Array(found)));
            }
            if (path.EndsWith("/api/client/getVersionListTwo"))
            {
                var name = query["name"];
                var isTest = query["is_test"];
                var page = Math.Max(1, int.Parse(query["page"] ?? "1"));
                var pageSize = Math.Max(1, int.Parse(query["pageSize"] ?? "10"));
                var found = _records.Where(r => (string.IsNullOrEmpty(name) || (string)r["name"] == name)
                    && (isTest == null || ((int?)r["is_test"] ?? 0) == int.Parse(isTest))).ToList();
                var items = found.Skip((page - 1) * pageSize).Take(pageSize).ToList();
                var pagination = new JsonObject
                {
                    ["current_page"] = page,
                    ["from"] = items.Count == 0 ? 0 : (page - 1) * pageSize + 1,
                    ["to"] = (page - 1) * pageSize + items.Count,
                    ["last_page"] = Math.Max(1, (found.Count + pageSize - 1) / pageSize),
                    ["per_page"] = pageSize,
                    ["total"] = found.Count,
                    ["data"] = Array(items),
                };
                return (200, Reply("200", "ok", pagination));
            }
            return (404, Reply("404", "not found", null));
        }

        private static DateTime FaTime(JsonObject record)
            => DateTime.Parse((string)record["fa_time"], CultureInfo.InvariantCulture);

        private static JsonArray Array(IEnumerable<JsonObject> records)
            => new JsonArray(records.Select(r => r.DeepClone()).ToArray());

        private static JsonObject Reply(string code, string msg, JsonNode data)
            => new JsonObject { ["code"] = code, ["msg"] = msg, ["data"] = data };

        public void Dispose() => _listener.Close();
    }
}
