/*
 * Keeps one authenticated WebSocket connection open to receive pushed events, and turns its
 * messages into .NET events for subscribers. SubscribeForNotifications opens the socket with the
 * client's auth token as a cookie. The socket's callbacks then log, report errors, report closure,
 * and parse incoming text into SerEvent objects, which get the client and system attached before
 * OnEventReceived fires. CloseWebSocket is the single teardown path: it detaches every handler,
 * closes the socket and clears the field. It runs both from UnsubscribeForNotifications and from
 * the socket's own Closed callback, which is why it takes a lock.
 */
using System;
using System.Collections.Generic;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using WebSocket4Net;
using Dranetia.Phoenix.Common.Logging;
using Newtonsoft.Json;
using SuperSocket.ClientEngine;

namespace Dranetia.Serenity.Resources
{
    public class SerEventNotifier : ISerEventNotifier
    {
        /// <summary>
        /// Current connection. It is null before the first subscribe and after every close, and
        /// OpenWebSocket replaces it each time.
        /// </summary>
        private WebSocket _websocket;

        private readonly string _webSocketUrl;
        private readonly ISerenityClient _client;
        private readonly ISerSystemInternal _system;

        #region ISerEventNotifier

        public event EventHandler<ISerEvent> OnEventReceived;
        public event EventHandler OnHeartbeatReceived;
        public event EventHandler OnNotificationError;
        public event EventHandler OnNotificationsEnded;
        /// <summary>
        /// Serializes CloseWebSocket, since the socket's Closed callback can run on a library
        /// thread while a caller unsubscribes on another.
        /// </summary>
        private readonly object _closingWebSocketLock = new object();

        #endregion



       

        public SerEventNotifier(string webSocketUrl, ISerenityClient client, ISerSystemInternal system)
        {
            _webSocketUrl = webSocketUrl;
            _client = client;
            _system = system;
        }

        public void SubscribeForNotifications()
        {
            OpenWebSocket();
        }

        /// <summary>
        /// CloseWebSocket detaches the handlers before closing the socket, so
        /// WebSocketClosedHandler does not fire for this close. OnNotificationsEnded is raised here
        /// instead, once.
        /// </summary>
        public void UnsubscribeForNotifications()
        {
            CloseWebSocket();
            OnNotificationsEnded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Throws ArgumentException when the client has no auth token, after any previous socket
        /// has already been closed. The token travels as an auth_token cookie. TLS 1.0 through 1.2
        /// are offered, and certificates that fail validation are refused. Open() only starts the
        /// connection; success shows up later through WebSocketOpenedHandler.
        /// </summary>
        private void OpenWebSocket()
        {
            //close a websocket that is currently open
            CloseWebSocket();

            // This should never happen since we wouldn't be logged in at this point otherwise.
            List<KeyValuePair<string, string>> cookies = null;
            if (!string.IsNullOrEmpty(_client.AuthToken))
            {
                cookies = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("auth_token", _client.AuthToken) };
            }
            else
            {
                throw new ArgumentException("SerEventNotifier:OpenWebSocket() - auth_token is missing.");
            }

            _websocket = new WebSocket(_webSocketUrl, cookies: cookies, sslProtocols: System.Security.Authentication.SslProtocols.Tls | System.Security.Authentication.SslProtocols.Tls11 | System.Security.Authentication.SslProtocols.Tls12);
            _websocket.Security.AllowUnstrustedCertificate = false;
            _websocket.Closed += WebSocketClosedHandler;
            _websocket.Error += WebSocketErrorHandler;
            _websocket.MessageReceived += WebSocketMessageReceivedHandler;
            _websocket.Opened += WebSocketOpenedHandler;
            _websocket.Open();
        }

        /// <summary>
        /// A second call finds the field null and returns at once. Handlers are removed first, so
        /// no later callback from the old socket reaches this object. Close and Dispose run only
        /// when the state is Open, and failures there are logged and swallowed so the field is
        /// still cleared.
        /// </summary>
        private void CloseWebSocket()
        {
            lock (_closingWebSocketLock)
            {
                if (_websocket == null)
                {
                    return;
                }

                _websocket.Closed -= WebSocketClosedHandler;
                _websocket.Error -= WebSocketErrorHandler;
                _websocket.MessageReceived -= WebSocketMessageReceivedHandler;
                _websocket.Opened -= WebSocketOpenedHandler;

                if (_websocket.State == WebSocketState.Open)
                {
                    try
                    {
                        _websocket.Close();
                        _websocket.Dispose();
                    }
                    catch (Exception e)
                    {
                        Log.DebugException("Failed to close websocket.", e);
                    }
                }

                _websocket = null;
            }

        }

        private void WebSocketOpenedHandler(object sender, EventArgs e)
        {
            Log.Debug("Websocket connection opened.");
        }

        /// <summary>
        /// The exception is only logged; subscribers get EventArgs.Empty and no details.
        /// </summary>
        private void WebSocketErrorHandler(object sender, ErrorEventArgs e)
        {
            Log.WarnException("Websocket error:", e.Exception);
            OnNotificationError?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs when the connection ends without going through UnsubscribeForNotifications.
        /// Subscribers are told first, then CloseWebSocket detaches and clears the dead socket so a
        /// later subscribe starts fresh.
        /// </summary>
        private void WebSocketClosedHandler(object sender, EventArgs e)
        {
            Log.Debug("Websocket closed.");

            if (OnNotificationsEnded != null)
            {
                OnNotificationsEnded(this, EventArgs.Empty);
            }
            CloseWebSocket();
        }

        /// <summary>
        /// With no OnEventReceived subscriber, every message is dropped, heartbeats included. A
        /// single space is a heartbeat. Text containing a "_type" of "Events" (three spacing
        /// variants, matched as plain substrings) is a batch, and each of its items is raised
        /// separately. Any other non-blank text is one event. Every exception, including one thrown
        /// by a subscriber's handler, is logged and swallowed so later messages still get
        /// delivered.
        /// </summary>
        private void WebSocketMessageReceivedHandler(object sender, MessageReceivedEventArgs e)
        {
            if (OnEventReceived == null)
            {
                return;
            }
            try
            {
                if (string.Equals(e.Message, " "))
                {
                    OnHeartbeatReceived?.Invoke(this, null);
                }
                else if (!string.IsNullOrWhiteSpace(e.Message))
                {
                    //possibility of multiple events if --joinevents is set.
                    if (e.Message.Contains("\"_type\": \"Events\"") || e.Message.Contains("\"_type\":\"Events\"") || e.Message.Contains("\"_type\" : \"Events\""))
                    {
                        SerEvents events = _client.Serializer.DeserializeSerenityObject<SerEvents>(e.Message, false);
                        if (events != null)
                        {
                            foreach (var evt in events.Items)
                            {
                                if (evt != null)
                                {
                                    evt.System = _system;
                                    evt.Client = _client;

                                    // The embedded source device gets the same client as its
                                    // event.
                                    if (evt.EmbeddedResources != null && evt.EmbeddedResources.SourceDevice != null)
                                    {
                                        evt.EmbeddedResources.SourceDevice.Client = _client;
                                    }

                                    OnEventReceived(this, evt);
                                }
                            }
                        }           
                    }
                    else
                    {
                        var evt = _client.Serializer.DeserializeSerenityObject<SerEvent>(e.Message);
                        if (evt != null)
                        {
                            evt.System = _system;
                            evt.Client = _client;
                            OnEventReceived(this, evt);
                        }
                    }
                }
                else
                {
                    Log.Warn("Empty web socket message received.");
                }
            }
            catch (JsonSerializationException ex)
            {
                //Recoverable - didn't receive an event as expected
                Log.DebugException(string.Format("Error parsing web socket message:\n{0}\n", e.Message), ex);
            }
            catch (Exception ex)
            {
                //Recoverable - didn't receive an event as expected
                Log.DebugException("Error receiving event from web socket: ", ex);
            }
        }

        public string WebSocketUrl
        {
            get { return _webSocketUrl; }
        }        
    }
}
