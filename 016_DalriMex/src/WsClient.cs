/*
 * Maintains one SignalR WebSocket connection to a Pelrarix server and turns incoming messages into
 * PelrarixEvent notifications. ConnectAsync builds the socket URL and starts ReceiveLoop.
 * ReceiveLoop gathers frames into whole messages and hands each one to EventReceived, which parses
 * it, raises ReceivedEvent and sends the login message. The socket, its cancellation source and
 * the server model are shared fields: ConnectAsync replaces them and DisconnectAsync disposes
 * them. ConnectAsync, DisconnectAsync and ReceiveLoop all update IsConnected and raise
 * ConnectionChanged.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DalriMex.Models;
using DalriMex.Services.PelrarixApiMgr.Types;

namespace DalriMex
{
    public class WsClient : IDisposable
    {
        /// <summary>
        /// Starts false, so the first message received triggers a login. It is set true once a
        /// login is sent and cleared when a message requests login.
        /// </summary>
        private bool _requiresLogin = false;
        private ClientWebSocket _webSocket = null;
        private CancellationTokenSource _cts;
        private PelrarixServerModel _server;
        private string _apiKey;

        public event EventHandler<PelrarixEvent> ReceivedEvent;
        public event EventHandler<PelrarixServerModel> ConnectionChanged;

        public WsClient(string apiKey)
        {
            _apiKey = apiKey;
        }

        public async Task ConnectAsync(PelrarixServerModel server, string encodedToken)
        {
            // The server is stored before the open-socket check, so even a call that finds an open
            // socket changes which model later events report.
            _server = server;

            // An open socket is kept and the call returns; a socket in any other state is disposed
            // and rebuilt.
            if (_webSocket != null)
            {
                if (_webSocket.State != WebSocketState.Open)
                    _webSocket.Dispose();
                else
                    return;
            }

            _webSocket = new ClientWebSocket();
            _cts?.Dispose();
            _cts = new CancellationTokenSource();

            var serverAddress = String.Empty;

            if (server.Address.ToLower().StartsWith("https://"))
                serverAddress = "wss://" + server.Address.Substring("https://".Length);
            if (server.Address.ToLower().StartsWith("http://"))
                serverAddress = "ws://" + server.Address.Substring("http://".Length);

            if (string.IsNullOrEmpty(serverAddress))
                return;

            // The token is appended as it is given, so it must already be URL-encoded.
            var wsUrl = serverAddress +
                     "/signalR/connect" +
                     "?transport=webSockets" +
                     "&clientProtocol=1.5" +
                     "&connectionToken=" + encodedToken +
                     "&tid=0";

            await _webSocket.ConnectAsync(new Uri(wsUrl), _cts.Token);

            // StartNew with an async delegate yields a Task of a Task. Awaiting it waits only
            // until ReceiveLoop reaches its first await, not until the loop ends.
            await Task.Factory.StartNew(ReceiveLoop, _cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            _server.IsConnected = true;
            ConnectionChanged?.Invoke(this, _server);
        }

        public void Dispose()
        {
            // Blocks the calling thread until the close completes or throws.
            DisconnectAsync().Wait();
        }

        public async Task DisconnectAsync()
        {
            // With no socket there is nothing to close, and no ConnectionChanged is raised.
            if (_webSocket == null)
                return;

            if (_webSocket.State == WebSocketState.Open)
            {
                // This cancels the receive loop two seconds after the close starts, giving the
                // close handshake time to complete. The close goes on off the caller's context, so
                // Dispose may wait for it on a UI thread.
                _cts.CancelAfter(TimeSpan.FromSeconds(2));
                await _webSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).ConfigureAwait(false);
            }

            // This runs whether or not the socket was open, so every disconnect that gets past the
            // null check ends with IsConnected false and one ConnectionChanged.
            _webSocket.Dispose();
            _webSocket = null;
            _cts.Dispose();
            _cts = null;
            _server.IsConnected = false;
            ConnectionChanged?.Invoke(this, _server);
        }

        private async Task ReceiveLoop()
        {
            // Only the while condition uses this captured token; the receive call reads _cts
            // again.
            var loopToken = _cts.Token;
            MemoryStream outputStream = null;
            // Each receive takes up to 8 KB, so a 20 KB message needs three receives appended into
            // one stream.
            var buffer = new Byte[1024 * 8];
            var bufferArray = new ArraySegment<byte>(buffer);

            try
            {
                while (!loopToken.IsCancellationRequested)
                {
                    // Each message gets a fresh stream because EventReceived keeps the previous
                    // one and disposes it itself.
                    outputStream = new MemoryStream(8 * 1024);

                    WebSocketReceiveResult receiveResult;
                    do
                    {
                        receiveResult = await _webSocket.ReceiveAsync(bufferArray, _cts.Token);
                        if (receiveResult.MessageType != WebSocketMessageType.Close)
                            outputStream.Write(buffer, 0, receiveResult.Count);
                    } while (!receiveResult.EndOfMessage);

                    // A close frame from the server ends the loop and reports the connection as
                    // lost.
                    if (receiveResult.MessageType == WebSocketMessageType.Close)
                    {
                        _server.IsConnected = false;
                        ConnectionChanged?.Invoke(this, _server);
                        return;
                    }

                    outputStream.Position = 0;
                    // Not awaited, so the loop goes on receiving while the message is parsed.
                    EventReceived(outputStream);
                }
            }
            catch (TaskCanceledException)
            {
            }
            catch (WebSocketException)
            {
                // A socket failure reports the connection as lost. Cancellation, caught above,
                // ends quietly, and DisconnectAsync raises its own event.
                _server.IsConnected = false;
                ConnectionChanged?.Invoke(this, _server);
            }
            finally
            {
                outputStream?.Dispose();
            }
        }

        private async Task SendLoginMessageAsync()
        {
            // The API key is inserted without escaping, so a key containing a quote or backslash
            // would break the message text.
            var containerLoginMessageContent = "{Name: \"LoginInfo\", Body: {ApiKey: \"" +
                                               _apiKey +
                                               "\" }}";

            var byteLogin = Encoding.UTF8.GetBytes(containerLoginMessageContent);
            var bufferLogin = new ArraySegment<byte>(byteLogin, 0, byteLogin.Length);

            await _webSocket.SendAsync(bufferLogin, WebSocketMessageType.Text, true, _cts.Token);
        }

        /// <summary>
        /// This is async void, so it runs without being awaited and ReceiveLoop sees nothing it
        /// throws; it catches its own errors, because one that escaped would end the process.
        /// </summary>
        private async void EventReceived(Stream inputStream)
        {
            try
            {
                var messageReader = new StreamReader(inputStream);
                var streamReaderString = await messageReader.ReadToEndAsync();
                // Input that deserializes to null fails at the next check and is dropped by the
                // catch below.
                var eventObject = JsonConvert.DeserializeObject<PelrarixEvent>(streamReaderString);

                // A login request from the server clears the flag, so a fresh login is sent after
                // this message is passed on.
                if (eventObject.Messages != null && eventObject.Messages.Any(msg => msg.Type == EventMessage.EventType.LoginRequest))
                {
                    _requiresLogin = false;
                }

                ReceivedEvent?.Invoke(this, eventObject);

                // The stream handed over by ReceiveLoop is owned here and closed once it has been
                // read.
                inputStream.Dispose();

                if (_requiresLogin)
                    return;

                // For example, the first message sends a login; later messages return above until
                // another login request clears the flag.
                _requiresLogin = true;
                await SendLoginMessageAsync();
            }
            catch (Exception)
            {
                // A message that cannot be read, or a login that cannot be sent, is dropped here;
                // a socket that fails is reported by ReceiveLoop.
            }
        }
    }
}
