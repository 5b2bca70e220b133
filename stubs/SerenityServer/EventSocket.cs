// Stand-in for the video server's event notification websocket. A client POSTs a notification request
// (situation_types, user_notification) to "/event_wss" and gets 201 with a Location "ws://127.0.0.1:port/
// notifications/{id}"; it then opens that websocket with its auth_token cookie. Each event created or changed
// through the REST side is sent as its JSON to the sockets whose request lists its situation type (or, with
// user_notification, whose situation notifies); a single space is sent as the heartbeat. Mono's HttpListener
// has no websockets, so the socket is served by this small RFC 6455 listener on its own port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SerenityServer
{
    public class EventSocket : IDisposable
    {
        private const string HANDSHAKE_GUID = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        private readonly TcpListener _listener;
        private readonly Func<string, bool> _isKnownToken;
        private readonly Dictionary<string, Subscription> _subscriptions = new Dictionary<string, Subscription>();
        private readonly List<Connection> _connections = new List<Connection>();
        private readonly Timer _heartbeat;

        public EventSocket(int port, TimeSpan heartbeatInterval, Func<string, bool> isKnownToken)
        {
            _isKnownToken = isKnownToken;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
            _heartbeat = new Timer(_ => Send(c => true, " "), null, heartbeatInterval, heartbeatInterval);
        }

        public int Port { get; }

        /// <summary>
        /// Registers a notification request and returns the websocket URL that serves it.
        /// </summary>
        public string Subscribe(JObject request)
        {
            var subscription = new Subscription
            {
                UserNotification = (bool?)request?["user_notification"] ?? false,
                SituationTypes = new HashSet<string>((request?["situation_types"] as JArray)?.Select(t => (string)t) ?? Enumerable.Empty<string>())
            };
            var id = Guid.NewGuid().ToString("N");
            lock (_subscriptions)
            {
                _subscriptions[id] = subscription;
            }

            return $"ws://127.0.0.1:{Port}/notifications/{id}";
        }

        /// <summary>
        /// Sends the event to every socket whose request asks for it.
        /// </summary>
        public void Publish(JObject evt, bool situationNotifies)
        {
            var type = (string)evt["situation_type"];
            var text = evt.ToString(Formatting.None);
            Send(c => c.Subscription.SituationTypes.Contains(type) || (c.Subscription.UserNotification && situationNotifies), text);
        }

        public void Dispose()
        {
            _heartbeat.Dispose();
            _listener.Stop();
            lock (_connections)
            {
                foreach (var connection in _connections)
                {
                    connection.Client.Close();
                }
            }
        }

        private void Send(Func<Connection, bool> wanted, string text)
        {
            List<Connection> targets;
            lock (_connections)
            {
                targets = _connections.Where(wanted).ToList();
            }

            foreach (var connection in targets)
            {
                _ = connection.SendAsync(0x1, Encoding.UTF8.GetBytes(text));
            }
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            var stream = client.GetStream();
            Connection connection = null;
            try
            {
                var headers = ReadHandshake(stream, out var path);
                var id = path.Split('/').Last();
                Subscription subscription;
                lock (_subscriptions)
                {
                    _subscriptions.TryGetValue(id, out subscription);
                }

                var token = headers.TryGetValue("cookie", out var cookie)
                    ? cookie.Split(';').Select(c => c.Trim()).Where(c => c.StartsWith("auth_token=")).Select(c => c.Substring(11)).FirstOrDefault()
                    : null;
                if (subscription == null || token == null || !_isKnownToken(token) || !headers.TryGetValue("sec-websocket-key", out var key))
                {
                    var refusal = Encoding.ASCII.GetBytes("HTTP/1.1 401 Unauthorized\r\nContent-Length: 0\r\n\r\n");
                    stream.Write(refusal, 0, refusal.Length);
                    return;
                }

                var accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + HANDSHAKE_GUID)));
                var reply = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                                                    $"Sec-WebSocket-Accept: {accept}\r\n\r\n");
                stream.Write(reply, 0, reply.Length);
                connection = new Connection(client, subscription);
                lock (_connections)
                {
                    _connections.Add(connection);
                }

                await ReadFrames(connection);
            }
            catch (Exception)
            {
                // the client went away
            }
            finally
            {
                if (connection != null)
                {
                    lock (_connections)
                    {
                        _connections.Remove(connection);
                    }
                }

                client.Close();
            }
        }

        /// <summary>
        /// Answers pings and a close; what else the client sends is read and dropped.
        /// </summary>
        private static async Task ReadFrames(Connection connection)
        {
            var stream = connection.Client.GetStream();
            while (true)
            {
                var head = await ReadExactly(stream, 2);
                var opcode = head[0] & 0x0F;
                long length = head[1] & 0x7F;
                if (length == 126)
                {
                    var b = await ReadExactly(stream, 2);
                    length = (b[0] << 8) | b[1];
                }
                else if (length == 127)
                {
                    var b = await ReadExactly(stream, 8);
                    length = b.Aggregate(0L, (value, x) => (value << 8) | x);
                }

                var mask = (head[1] & 0x80) != 0 ? await ReadExactly(stream, 4) : null;
                var payload = await ReadExactly(stream, (int)length);
                for (var i = 0; mask != null && i < payload.Length; i++)
                {
                    payload[i] ^= mask[i % 4];
                }

                if (opcode == 0x8)
                {
                    await connection.SendAsync(0x8, payload);
                    return;
                }

                if (opcode == 0x9)
                {
                    await connection.SendAsync(0xA, payload);
                }
            }
        }

        private static Dictionary<string, string> ReadHandshake(Stream stream, out string path)
        {
            var bytes = new List<byte>();
            while (bytes.Count < 4 || bytes[bytes.Count - 1] != '\n' || bytes[bytes.Count - 2] != '\r' || bytes[bytes.Count - 3] != '\n')
            {
                var b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }

                bytes.Add((byte)b);
            }

            var lines = Encoding.ASCII.GetString(bytes.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            path = lines[0].Split(' ')[1];
            return lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                .GroupBy(p => p[0].Trim().ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First()[1].Trim());
        }

        private static async Task<byte[]> ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = await stream.ReadAsync(buffer, read, count - read);
                if (n == 0)
                {
                    throw new EndOfStreamException();
                }

                read += n;
            }

            return buffer;
        }

        private class Subscription
        {
            public bool UserNotification { get; set; }

            public ISet<string> SituationTypes { get; set; }
        }

        private class Connection
        {
            private readonly SemaphoreSlim _sending = new SemaphoreSlim(1, 1);

            public Connection(TcpClient client, Subscription subscription)
            {
                Client = client;
                Subscription = subscription;
            }

            public TcpClient Client { get; }

            public Subscription Subscription { get; }

            /// <summary>
            /// One unmasked frame (the server side does not mask).
            /// </summary>
            public async Task SendAsync(int opcode, byte[] payload)
            {
                var frame = new List<byte> { (byte)(0x80 | opcode) };
                if (payload.Length < 126)
                {
                    frame.Add((byte)payload.Length);
                }
                else if (payload.Length <= ushort.MaxValue)
                {
                    frame.AddRange(new byte[] { 126, (byte)(payload.Length >> 8), (byte)payload.Length });
                }
                else
                {
                    frame.Add(127);
                    frame.AddRange(Enumerable.Range(0, 8).Select(i => (byte)((long)payload.Length >> (8 * (7 - i)))));
                }

                frame.AddRange(payload);
                await _sending.WaitAsync();
                try
                {
                    await Client.GetStream().WriteAsync(frame.ToArray(), 0, frame.Count);
                }
                catch (Exception)
                {
                    // the client went away; its reader removes it
                }
                finally
                {
                    _sending.Release();
                }
            }
        }
    }
}
