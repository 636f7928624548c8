/*
 * Stand-in for the central web API (HttpHelpers.ApiUrl) on http://127.0.0.1:<port>/: the update
 * server of the internet updater (004) and a plain JSON store for the library's web-API clients,
 * over a folder of real files.
 *
 *   mono ApiServer.exe <port> <folder>
 *
 *   GET  Department/File/GetLastVersionByPart/{part}  the file with the highest file version in
 *        <folder>/apps/<Part>/ (a WebFileManagement; 404 when the folder has none)
 *   POST Department/File/GetRequireFiles               body [{"Source":part},...]: every file under
 *        <folder>/required/<Part>/ of each part (WebFileInfo fields; SubDirectory = its folder there)
 *   GET  files/<path>                                  the bytes of <folder>/<path>
 *   POST login, adminlogin                             {"Result":{"Token":...}}: a new token for the
 *        body's Username, valid for an hour (base64url of "<Username>:<random>", fit for a header)
 *   Lk/..., LK/..., crm/locks/..., LkTaxClient/...    the licence routes: always 403, nothing passes
 *   AppSettings/AppSettingsGetValue                    the setting named by the KeyName header from those
 *        that the UserName header's user saved by AppSettings/AppSettingsSaveList; 404 when none
 *   any other route                                    the JSON store: a request with a body keeps it
 *        under the route's key; every request answers <folder>/<route>.json when that file exists,
 *        else what was kept under its key, else 404. The key is the route without its last segment
 *        plus the id: the body's "Guid", else a GUID last segment, "Guid" header or query value,
 *        else the last segment (so Report/ReportGenerator/Save of an item is read back by
 *        Report/ReportGenerator/Get with its Guid, and a post is read back from its own route).
 *
 * <Part> is a FileManagement_Parts name or number (apps/Accounting, required/12). Name, version
 * (PacketParser.Utilities.VersionStringToLong of the file version) and CRC (PacketParser.Utilities.FileCrc32) are read from
 * the files on every request, by the rules the updater checks them with.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ApiServer
{
    public class UpdateServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<string, string> store = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly string[] LicenceRoutes = { "Lk/", "crm/locks/", "LkTaxClient/" };

        public string Root { get; }
        public string BaseUrl { get; }

        public UpdateServer(int port, string root)
        {
            Root = Path.GetFullPath(root);
            BaseUrl = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(ListenAsync);
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out var port) || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: ApiServer.exe <port> <folder>   (folder/apps/<Part>/*.exe, folder/required/<Part>/**, folder/<route>.json)");
                Environment.ExitCode = 2;
                return;
            }
            using (var server = new UpdateServer(port, args[1]))
            {
                Console.WriteLine($"serving {server.Root} at {server.BaseUrl}");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private async Task ListenAsync()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Trim('/');
            try
            {
                const string api = "Department/File/";
                if (path.StartsWith(api + "GetLastVersionByPart/", StringComparison.OrdinalIgnoreCase))
                {
                    var file = ParsePart(path.Substring((api + "GetLastVersionByPart/").Length), out var part) ? LastVersion(part) : null;
                    Send(context, file == null ? 404 : 200, file);
                }
                else if (path.Equals(api + "GetRequireFiles", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
                {
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    var items = JsonConvert.DeserializeObject<List<InternetUpdate>>(body) ?? new List<InternetUpdate>();
                    Send(context, 200, items.Select(i => i.Source).Distinct().SelectMany(RequireFiles).ToList());
                }
                else if (path.StartsWith("files/", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "GET")
                {
                    var file = Path.GetFullPath(Path.Combine(Root, Uri.UnescapeDataString(path.Substring("files/".Length))));
                    if (!file.StartsWith(Root + Path.DirectorySeparatorChar) || !File.Exists(file))
                        Send(context, 404, new { Message = "file not found" });
                    else
                    {
                        var bytes = File.ReadAllBytes(file);
                        context.Response.ContentType = "application/octet-stream";
                        context.Response.ContentLength64 = bytes.Length;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                }
                else if (LicenceRoutes.Any(r => path.StartsWith(r, StringComparison.OrdinalIgnoreCase)))
                    Send(context, 403, new { Message = "licence routes are refused by the stand-in" });
                else
                    Store(context, path);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { Send(context, 500, new { Message = ex.Message }); } catch (Exception) { }
            }
            finally
            {
                context.Response.Close();
                Console.WriteLine($"{request.HttpMethod} /{path} {context.Response.StatusCode}");
            }
        }

        private void Store(HttpListenerContext context, string route)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var json = Parse(body) as JObject;
            if (route.Equals("login", StringComparison.OrdinalIgnoreCase) || route.Equals("adminlogin", StringComparison.OrdinalIgnoreCase))
            {
                var user = (string)json?.GetValue("Username", StringComparison.OrdinalIgnoreCase);
                if (string.IsNullOrEmpty(user))
                    Send(context, 400, new { Message = "no Username" });
                else
                    Send(context, 200, new { Message = "", Result = new { Token = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + Guid.NewGuid().ToString("N"))).TrimEnd('=').Replace('+', '-').Replace('/', '_'), CreationDate = DateTime.Now, ExpirationDate = DateTime.Now.AddHours(1) } });
                return;
            }
            if (route.Equals("AppSettings/AppSettingsGetValue", StringComparison.OrdinalIgnoreCase))
            {
                if (store.TryGetValue($"AppSettings/{context.Request.Headers["UserName"]}/{context.Request.Headers["KeyName"]}", out var setting))
                    SendText(context, 200, setting);
                else
                    Send(context, 404, new { Message = "no setting " + context.Request.Headers["KeyName"] });
                return;
            }
            if (route.Equals("AppSettings/AppSettingsSaveList", StringComparison.OrdinalIgnoreCase))
                foreach (var setting in json?.GetValue("List", StringComparison.OrdinalIgnoreCase) ?? new JArray())
                    store[$"AppSettings/{json.GetValue("UserName", StringComparison.OrdinalIgnoreCase)}/{setting["Name"]}"] = setting.ToString(Formatting.None);
            var last = route.Substring(route.LastIndexOf('/') + 1);
            var id = (string)json?.GetValue("Guid", StringComparison.OrdinalIgnoreCase)
                ?? new[] { last, context.Request.Headers["Guid"], context.Request.QueryString["Guid"] }.FirstOrDefault(v => Guid.TryParse(v, out _))
                ?? last;
            var key = route.Substring(0, route.Length - last.Length) + id;
            if (body != "")
                store[key] = body;
            var file = Path.GetFullPath(Path.Combine(Root, route + ".json"));
            if (file.StartsWith(Root + Path.DirectorySeparatorChar) && File.Exists(file))
                SendText(context, 200, File.ReadAllText(file));
            else if (store.TryGetValue(key, out var kept))
                SendText(context, 200, kept);
            else
                Send(context, 404, new { Message = "nothing kept under " + key });
        }

        private static JToken Parse(string body)
        {
            try { return JToken.Parse(body); }
            catch (JsonException) { return null; }
        }

        private static void Send(HttpListenerContext context, int status, object value) =>
            SendText(context, status, JsonConvert.SerializeObject(value));

        private static void SendText(HttpListenerContext context, int status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static bool ParsePart(string text, out FileManagement_Parts part) =>
            Enum.TryParse(text, true, out part) && Enum.IsDefined(typeof(FileManagement_Parts), part);

        /// <summary>The folder of a part under apps/ or required/, named by the part's name or number.</summary>
        private string PartFolder(string kind, FileManagement_Parts part)
        {
            var folder = Path.Combine(Root, kind);
            if (!Directory.Exists(folder)) return null;
            return Directory.GetDirectories(folder).FirstOrDefault(d => ParsePart(Path.GetFileName(d), out var p) && p == part);
        }

        private string Url(string file) =>
            BaseUrl + "files/" + string.Join("/", file.Substring(Root.Length + 1).Split(Path.DirectorySeparatorChar).Select(Uri.EscapeDataString));

        private static string FileVersion(string file)
        {
            try { return FileVersionInfo.GetVersionInfo(file).FileVersion ?? ""; }
            catch (Exception) { return ""; }
        }

        private WebFileManagement LastVersion(FileManagement_Parts part)
        {
            var folder = PartFolder("apps", part);
            if (folder == null) return null;
            return Directory.GetFiles(folder)
                .Select(f => new { Path = f, Version = FileVersion(f) })
                .Where(f => f.Version != "")
                .Select(f => new WebFileManagement
                {
                    Id = (int)part,
                    PartID = (int)part,
                    FileName = Path.GetFileName(f.Path),
                    FullURL = Url(f.Path),
                    CRC = PacketParser.Utilities.FileCrc32(f.Path),
                    VersionTXT = f.Version,
                    Version = (int)PacketParser.Utilities.VersionStringToLong(f.Version, false),
                    Modified = File.GetLastWriteTime(f.Path),
                    DateM = File.GetLastWriteTime(f.Path)
                })
                .OrderByDescending(f => f.Version)
                .FirstOrDefault();
        }

        private IEnumerable<object> RequireFiles(FileManagement_Parts part)
        {
            var folder = PartFolder("required", part);
            if (folder == null) return Enumerable.Empty<object>();
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f).Select(f => (object)new
            {
                FileName = Path.GetFileName(f),
                SubDirectory = (Path.GetDirectoryName(f).Length > folder.Length ? Path.GetDirectoryName(f).Substring(folder.Length + 1) : "").Replace(Path.DirectorySeparatorChar, '\\'),
                FileLen = new FileInfo(f).Length,
                Crc = PacketParser.Utilities.FileCrc32(f),
                Url = Url(f),
                Modified = File.GetLastWriteTime(f),
                Part = part,
                FileVersion = FileVersion(f) == "" ? "0" : FileVersion(f)
            });
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
