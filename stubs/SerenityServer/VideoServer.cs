// Stand-in for the video server's REST API (the real server commands cameras and is not rebuilt). It listens
// on 127.0.0.1 and serves the resources of a JSON data file: "/system" with its _links, the logged-in user
// at "/user", singleton resources (such as the licence, served as the file has it) and collections
// ("/users", "/roles", "/data_sources", ...) with paging, filters by field and embedding of linked
// resources. A user name and password (HTTP Basic) found in the users of the file logs in and gets
// "Set-Cookie: auth_token=..."; the token then stands for the user. So do the name and password in base64 in the
// headers X-Serenity-User and X-Serenity-Password, as the video SDK's clients send them. Other credentials get 401.
// POST, PATCH and DELETE change the data held in memory; POST {item}/ack acknowledges or silences an event.
// Lists take the query language's "q" ("(field,field op 'value','value')" joined by and/or; eq, ne, lt, lte,
// gt, gte, likei, exists), "sort" ("field-asc"/"field-desc") and search_start_time/search_end_time (the time of an
// event or bookmark, the overlap of a clip's start_time and end_time).
// Events created or changed are pushed on the notification websocket (EventSocket.cs). "{clip}/snapshots" answers
// with the clip's JPEG snapshots (Snapshots.cs).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SerenityServer
{
    public class VideoServer : IDisposable
    {
        private const string MEDIA_TYPE = "application/vnd.dranetia.resource+json";
        private const int DEFAULT_PAGE_SIZE = 100;
        private static readonly TimeSpan HeartbeatInterval = TimeSpan.FromSeconds(30);
        private static readonly string[] ReservedQueryKeys = { "count", "start", "embed", "sort", "q", "qf", "fields", "search_start_time", "search_end_time" };

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly JObject _data;
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private TcpListener _tlsListener;
        private EventSocket _events;

        public VideoServer(int port, string dataFile)
        {
            Port = port;
            _data = JObject.Parse(File.ReadAllText(dataFile));
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public int Port { get; }

        /// <summary>
        /// The API versions accepted; null takes those of the data file ("api_versions").
        /// </summary>
        public string[] AcceptedVersions { get; set; }

        /// <summary>
        /// The port of the notification websocket; 0 takes a free one (the client learns it from
        /// the Location that answers its notification request).
        /// </summary>
        public int EventPort { get; set; }

        public void Start()
        {
            _events = new EventSocket(EventPort, HeartbeatInterval, token =>
            {
                lock (_lock)
                {
                    return _tokens.ContainsKey(token);
                }
            });
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        /// <summary>
        /// Serves https on tlsPort by relaying each connection, once TLS is set up with the
        /// certificate, to the http port.
        /// </summary>
        public void StartTls(int tlsPort, string certificateFile, string password)
        {
            var certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, certificateFile), password);
            _tlsListener = new TcpListener(IPAddress.Loopback, tlsPort);
            _tlsListener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = await _tlsListener.AcceptTcpClientAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    _ = Task.Run(() => RelayAsync(client, certificate));
                }
            });
        }

        public void Dispose()
        {
            _tlsListener?.Stop();
            _events?.Dispose();
            _listener.Close();
        }

        private async Task RelayAsync(TcpClient client, X509Certificate2 certificate)
        {
            using (client)
            using (var ssl = new SslStream(client.GetStream()))
            using (var backend = new TcpClient())
            {
                try
                {
                    await ssl.AuthenticateAsServerAsync(certificate, false, SslProtocols.Tls12, false);
                    await backend.ConnectAsync(IPAddress.Loopback, Port);
                    var plain = backend.GetStream();
                    await Task.WhenAny(ssl.CopyToAsync(plain), plain.CopyToAsync(ssl));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("TLS relay: " + ex.Message);
                }
            }
        }

        private async Task AcceptLoop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var user = Authenticate(request, response);
                if (user == null)
                {
                    Reply(request, response, 401, Error("Unauthenticated", "The credentials are not known."));
                    return;
                }

                if (!IsVersionAccepted(request.Headers["Accept"]))
                {
                    Reply(request, response, 406, Error("None", "API version not supported."));
                    return;
                }

                JObject body = null;
                if (request.HasEntityBody)
                {
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        var text = reader.ReadToEnd();
                        body = text.TrimStart().StartsWith("{") ? JObject.Parse(text) : null;
                    }
                }

                Result result;
                bool notifies = false;
                lock (_lock)
                {
                    result = Route(request.HttpMethod, request.Url.AbsolutePath, request.QueryString, body, user, true);
                    if (result.Event != null)
                    {
                        notifies = Items("situations")?.Any(s => (string)s["type"] == (string)result.Event["situation_type"] && (bool?)s["notify"] == true) ?? false;
                    }
                }

                if (result.Event != null)
                {
                    _events.Publish(result.Event, notifies);
                }

                if (result.Location != null)
                {
                    response.AddHeader("Location", result.Location);
                }

                Reply(request, response, result.Status, result.Json, result.Body, result.ContentType);
            }
            catch (Exception ex)
            {
                Reply(request, response, 500, Error("OperationFailed", ex.Message));
            }
        }

        /// <summary>
        /// The user of the session token, or of a name and password found in the data; a new
        /// token is set for the latter.
        /// </summary>
        private JObject Authenticate(HttpListenerRequest request, HttpListenerResponse response)
        {
            var cookie = request.Cookies["auth_token"]?.Value;
            lock (_lock)
            {
                if (cookie != null && _tokens.TryGetValue(cookie, out var tokenUser))
                {
                    return FindUser(tokenUser);
                }

                var authorization = request.Headers["Authorization"];
                var sdkUser = request.Headers["X-Serenity-User"];
                if (sdkUser == null && (authorization == null || !authorization.StartsWith("Basic ")))
                {
                    return null;
                }

                var pair = sdkUser != null
                    ? new[] { sdkUser, request.Headers["X-Serenity-Password"] ?? string.Empty }.Select(h => Encoding.UTF8.GetString(Convert.FromBase64String(h))).ToArray()
                    : Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2);
                var user = FindUser(pair[0]);
                if (user == null || pair.Length < 2 || (string)user["password"] != pair[1])
                {
                    return null;
                }

                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = pair[0];
                response.AppendHeader("Set-Cookie", $"auth_token={token}; Max-Age=3600; Path=/");
                return user;
            }
        }

        private JObject FindUser(string name)
        {
            return Items("users")?.OfType<JObject>().FirstOrDefault(u => (string)u["name"] == name);
        }

        private bool IsVersionAccepted(string accept)
        {
            var versions = AcceptedVersions ?? (_data["api_versions"] as JArray)?.Select(v => (string)v).ToArray();
            var parameter = accept?.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("version="));
            return versions == null || parameter == null || versions.Contains(parameter.Substring(8));
        }

        private Result Route(string method, string path, NameValueCollection query, JObject body, JObject user, bool embed)
        {
            path = "/" + path.Trim('/');
            var segments = path.Trim('/').Split('/');
            Result result;

            if (path == "/system")
            {
                result = IsRead(method) ? new Result(200, Decorate((JObject)_data["system"], "/system")) : NotAllowed();
            }
            else if (path == "/event_wss")
            {
                result = method == "POST" ? new Result(201, new JObject { ["_type"] = "NotificationRequest" }, _events.Subscribe(body)) : NotAllowed();
            }
            else if (path == "/user")
            {
                result = IsRead(method) ? new Result(200, Decorate(user, "/users/" + user["id"], Collection("users"))) : NotAllowed();
            }
            else if (_data["resources"]?[path] is JObject single)
            {
                if (method == "PATCH" && path.StartsWith("/license"))
                {
                    // The licence is served as the data file has it; no request changes it.
                    result = NotAllowed();
                }
                else
                {
                    if (method == "PATCH" && body != null)
                    {
                        Merge(single, body);
                    }

                    result = new Result(200, Decorate(single, path));
                }
            }
            else if (Collection(segments[0]) is JObject collection)
            {
                result = RouteCollection(method, segments, query, body, user, collection);
            }
            else
            {
                result = new Result(404, Error("None", $"No resource {path}."));
            }

            if (embed && result.Json != null && query["embed"] != null)
            {
                Embed(result.Json, segments[0], query["embed"], user);
            }

            return result;
        }

        private Result RouteCollection(string method, string[] segments, NameValueCollection query, JObject body, JObject user, JObject collection)
        {
            var name = segments[0];
            var items = (JArray)collection["items"];
            if (segments.Length == 1)
            {
                if (IsRead(method))
                {
                    return new Result(200, List(name, collection, query));
                }

                if (method == "POST" && body != null)
                {
                    foreach (var key in new[] { "_type", "_links", "_embedded" })
                    {
                        body.Remove(key);
                    }

                    body["id"] = body["id"] ?? Guid.NewGuid().ToString();
                    items.Add(body);
                    var location = $"/{name}/{body["id"]}";
                    return Changed(name, new Result(201, Decorate(body, location, collection), location));
                }

                return NotAllowed();
            }

            var item = items.OfType<JObject>().FirstOrDefault(i => (string)i["id"] == segments[1]);
            var self = $"/{name}/{segments[1]}";
            if (item == null)
            {
                return new Result(404, Error("None", $"No resource {self}."));
            }

            if (segments.Length == 3 && segments[2] == "ack" && method == "POST")
            {
                // A silence with no wakeup delay ends the silence: the event waits for its acknowledge again.
                var silence = (string)body?["_type"] == "Event.Silence";
                item["ack_state"] = !silence ? "acked" : (int?)body["wakeup"] > 0 ? "silenced" : "ack_needed";
                // The user as the clients name users in events: name@domain (their UPN).
                item["ack_user"] = user["domain"] == null ? (string)user["name"] : $"{user["name"]}@{user["domain"]}";
                item["ack_time"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                if (silence)
                {
                    item["wakeup"] = body["wakeup"];
                }

                return Changed(name, new Result(200, Decorate(item, self, collection)));
            }

            if (segments.Length == 3 && segments[2] == "snapshots" && IsRead(method))
            {
                return new Result(200, null) { Body = Snapshots.Multipart(item, query), ContentType = "multipart/mixed; boundary=" + Snapshots.Boundary };
            }

            if (segments.Length != 2)
            {
                return new Result(404, Error("None", "No such resource."));
            }

            switch (method)
            {
                case "GET":
                case "HEAD":
                    return new Result(200, Decorate(item, self, collection));
                case "PATCH":
                    if (body != null)
                    {
                        Merge(item, body);
                    }

                    return Changed(name, new Result(200, Decorate(item, self, collection)));
                case "DELETE":
                    item.Remove();
                    return new Result(204, null);
                default:
                    return NotAllowed();
            }
        }

        /// <summary>
        /// One page of the items that match every query field they have, with the header that
        /// counts them all and links the next page.
        /// </summary>
        private JObject List(string name, JObject collection, NameValueCollection query)
        {
            var matching = ((JArray)collection["items"]).OfType<JObject>().Where(item => Matches(item, query) && Query.Matches(item, query["q"])
                && (query["search_start_time"] == null || Query.Matches(item, $"(time,end_time gte '{query["search_start_time"]}')"))
                && (query["search_end_time"] == null || Query.Matches(item, $"(time,start_time lte '{query["search_end_time"]}')"))).ToList();
            matching = Query.Sort(matching, query["sort"]);
            var start = int.TryParse(query["start"], out var s) ? s : 0;
            var count = int.TryParse(query["count"], out var c) ? c : (int?)collection["page_size"] ?? DEFAULT_PAGE_SIZE;
            var self = "/" + name + ToQueryString(query, null);
            var header = new JObject { ["total_items"] = matching.Count };
            if (count > 0 && start + count < matching.Count)
            {
                header["next_link"] = "/" + name + ToQueryString(query, (start + count).ToString());
            }

            var links = new JObject { ["self"] = self };
            foreach (var link in (collection["_links"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                links[link.Name] = link.Value;
            }

            return new JObject
            {
                ["_type"] = collection["_type"],
                ["_links"] = links,
                ["collection_header"] = header,
                [name] = new JArray(matching.Skip(start).Take(count).Select(item => Decorate(item, $"/{name}/{item["id"]}", collection)))
            };
        }

        private static bool Matches(JObject item, NameValueCollection query)
        {
            foreach (string key in query.AllKeys.Where(k => k != null && !ReservedQueryKeys.Contains(k)))
            {
                var field = item[key];
                if (field == null)
                {
                    continue;
                }

                var value = query[key];
                var values = field is JArray array ? array.Select(v => ToText(v)) : new[] { ToText(field) };
                if (!values.Any(v => string.Equals(v, value, StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
            }

            return true;
        }

        private static string ToText(JToken token)
        {
            return token.Type == JTokenType.Boolean ? ((bool)token ? "true" : "false") : (string)token;
        }

        private static string ToQueryString(NameValueCollection query, string start)
        {
            var pairs = query.AllKeys.Where(k => k != null && k != "start")
                .Select(k => Uri.EscapeDataString(k) + "=" + Uri.EscapeDataString(query[k])).ToList();
            if (start != null)
            {
                pairs.Add("start=" + start);
            }

            return pairs.Count == 0 ? string.Empty : "?" + string.Join("&", pairs);
        }

        /// <summary>
        /// A copy of the resource as the client sees it: no password, its _type and its links
        /// (self, edit, delete, the collection's item links and, while it waits for one, ack).
        /// </summary>
        private static JObject Decorate(JObject item, string self, JObject collection = null)
        {
            var copy = (JObject)item.DeepClone();
            copy.Remove("password");
            if (copy["_type"] == null && collection?["item_type"] != null)
            {
                copy["_type"] = collection["item_type"];
            }

            var links = copy["_links"] as JObject ?? new JObject();
            links["self"] = links["self"] ?? self;
            if (collection != null)
            {
                links["edit"] = links["edit"] ?? self;
                links["/dranetia/rel/delete"] = links["/dranetia/rel/delete"] ?? self;
                // "{self}" and "{field}" take the item's own values; a link whose field the item lacks is left out.
                foreach (var link in (collection["item_links"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                {
                    var href = Regex.Replace((string)link.Value, @"\{(\w+)\}", m => m.Groups[1].Value == "self" ? self : (string)item[m.Groups[1].Value] ?? "\0");
                    if (!href.Contains("\0"))
                    {
                        links[link.Name] = href;
                    }
                }
            }

            var ackState = (string)copy["ack_state"];
            if (ackState == "ack_needed" || ackState == "silenced")
            {
                links["/dranetia/rel/ack"] = self + "/ack";
            }

            copy["_links"] = links;
            return copy;
        }

        /// <summary>
        /// Puts under _embedded, for each relation named in the embed parameter, the resource
        /// that the item links there.
        /// </summary>
        private void Embed(JObject result, string collectionName, string embed, JObject user)
        {
            var rels = JObject.Parse(embed).Properties().Select(p => p.Name).ToList();
            var targets = result[collectionName] is JArray array ? array.OfType<JObject>() : new[] { result };
            foreach (var target in targets)
            {
                foreach (var rel in rels)
                {
                    var link = (string)target["_links"]?[rel];
                    if (link == null)
                    {
                        continue;
                    }

                    var uri = new Uri(new Uri("http://127.0.0.1/"), link);
                    var embedded = Route("GET", uri.AbsolutePath, HttpUtility.ParseQueryString(uri.Query), null, user, false);
                    if (embedded.Status == 200)
                    {
                        var holder = target["_embedded"] as JObject ?? new JObject();
                        holder[rel] = embedded.Json;
                        target["_embedded"] = holder;
                    }
                }
            }
        }

        private static void Merge(JObject item, JObject changes)
        {
            foreach (var change in changes.Properties().Where(p => p.Name != "id" && !p.Name.StartsWith("_")))
            {
                item[change.Name] = change.Value;
            }
        }

        private JObject Collection(string name)
        {
            return _data["collections"]?[name] as JObject;
        }

        private JArray Items(string name)
        {
            return Collection(name)?["items"] as JArray;
        }

        /// <summary>
        /// An event created or changed is handed on to the notification websocket.
        /// </summary>
        private static Result Changed(string collectionName, Result result)
        {
            result.Event = collectionName == "events" ? result.Json : null;
            return result;
        }

        private static bool IsRead(string method)
        {
            return method == "GET" || method == "HEAD";
        }

        private static Result NotAllowed()
        {
            return new Result(405, Error("None", "Method not allowed."));
        }

        private static JObject Error(string code, string message)
        {
            return new JObject { ["_type"] = "Error", ["code"] = code, ["message"] = message };
        }

        private static void Reply(HttpListenerRequest request, HttpListenerResponse response, int status, JObject json, byte[] body = null, string contentType = null)
        {
            response.StatusCode = status;
            var bytes = body ?? (json == null ? new byte[0] : Encoding.UTF8.GetBytes(json.ToString(Formatting.None)));
            if (json != null || contentType != null)
            {
                response.ContentType = contentType ?? MEDIA_TYPE + "; charset=utf-8";
            }

            response.ContentLength64 = bytes.Length;
            if (request.HttpMethod != "HEAD" && bytes.Length > 0)
            {
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }

            response.Close();
        }

        private class Result
        {
            public Result(int status, JObject json, string location = null)
            {
                Status = status;
                Json = json;
                Location = location;
            }

            public int Status { get; }

            public JObject Json { get; }

            public string Location { get; }

            public JObject Event { get; set; }

            public byte[] Body { get; set; }

            public string ContentType { get; set; }
        }
    }
}
