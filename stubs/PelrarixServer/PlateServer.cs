// Stand-in for the Pelrarix plate-recognition server. It listens on 127.0.0.1 and answers from a JSON data
// file: REST calls with the api key in the X-Api-Key header (api/cameras, api/plates/{id}), the SignalR 1.5
// negotiate/start calls, and the web socket at signalR/connect, which after a LoginInfo message with the
// right key pushes the file's events, one frame each.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace PelrarixServer
{
    public class PlateServer : IDisposable
    {
        private readonly HttpServer _http;
        private readonly ConcurrentDictionary<string, string> _connections = new ConcurrentDictionary<string, string>();

        public PlateServer(int port, string dataFile)
        {
            Data = JObject.Parse(File.ReadAllText(dataFile));
            _http = new HttpServer(IPAddress.Loopback, port);
            _http.OnGet += OnGet;
            _http.AddWebSocketService<PushConnection>("/signalR/connect", connection => connection.Server = this);
        }

        /// <summary>
        /// The data file: apiKey, cameras, plates and the events pushed after a login.
        /// </summary>
        public JObject Data { get; }

        public void Start() => _http.Start();

        public void Dispose() => _http.Stop();

        internal bool IsKnownToken(string token) => token != null && _connections.ContainsKey(token);

        private void OnGet(object sender, HttpRequestEventArgs e)
        {
            var request = e.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            var token = request.QueryString["connectionToken"];

            if (path == "/signalr/negotiate")
            {
                token = Guid.NewGuid().ToString("N");
                _connections[token] = Guid.NewGuid().ToString();
                Answer(e, 200, new JObject
                {
                    ["Url"] = "/signalR",
                    ["ConnectionToken"] = token,
                    ["ConnectionId"] = _connections[token],
                    ["KeepAliveTimeout"] = 20.0,
                    ["DisconnectTimeout"] = 30.0,
                    ["ConnectionTimeout"] = 110.0,
                    ["TryWebSockets"] = true,
                    ["ProtocolVersion"] = "1.5",
                    ["TransportConnectTimeout"] = 5.0,
                    ["LongPollDelay"] = 0.0
                });
            }
            else if (path == "/signalr/start")
            {
                Answer(e, IsKnownToken(token) ? 200 : 400, new JObject { ["Response"] = "started" });
            }
            else if (request.Headers["X-Api-Key"] != (string)Data["apiKey"])
            {
                Answer(e, 401, new JObject { ["message"] = "invalid api key" });
            }
            else if (path == "/api/cameras")
            {
                Answer(e, 200, Data["cameras"]);
            }
            else if (path.StartsWith("/api/plates/"))
            {
                var plate = Data["plates"].FirstOrDefault(p => (string)p["id"] == path.Substring("/api/plates/".Length));
                Answer(e, plate == null ? 404 : 200, plate ?? new JObject { ["message"] = "no such plate" });
            }
            else
            {
                Answer(e, 404, new JObject { ["message"] = "not found" });
            }
        }

        private static void Answer(HttpRequestEventArgs e, int status, JToken body)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            e.Response.StatusCode = status;
            e.Response.ContentType = "application/json";
            e.Response.ContentLength64 = bytes.Length;
            e.Response.OutputStream.Write(bytes, 0, bytes.Length);
            e.Response.Close();
        }
    }

    /// <summary>
    /// One web-socket client: it gets the SignalR init frame, and the data file's events once it has
    /// sent a LoginInfo message with the server's api key; a wrong key closes the socket.
    /// </summary>
    public class PushConnection : WebSocketBehavior
    {
        private int _messageId;

        internal PlateServer Server { get; set; }

        protected override void OnOpen()
        {
            if (!Server.IsKnownToken(Context.QueryString["connectionToken"]))
            {
                Sessions.CloseSession(ID, CloseStatusCode.PolicyViolation, "unknown connection token");
                return;
            }

            Send(new JObject { ["C"] = NextMessageId(), ["S"] = 1, ["M"] = new JArray() }.ToString(Formatting.None));
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            var message = JObject.Parse(e.Data);
            if (!string.Equals((string)message["Name"], "LoginInfo", StringComparison.OrdinalIgnoreCase))
                return;

            if ((string)message["Body"]?["ApiKey"] != (string)Server.Data["apiKey"])
            {
                Sessions.CloseSession(ID, CloseStatusCode.PolicyViolation, "invalid api key");
                return;
            }

            foreach (var pushed in Server.Data["events"] ?? new JArray())
                Send(new JObject { ["C"] = NextMessageId(), ["M"] = new JArray(pushed) }.ToString(Formatting.None));
        }

        private string NextMessageId() => $"d-{ID},{++_messageId}";
    }
}
