/*
 * Connects the event viewer to a Serenity system through a SerenityAccessWrapper and then opens a
 * web socket over which events arrive. Authenticate first ends any earlier session, then signs in
 * either with a stored token or with an address and credentials. ListenForEvents does nothing and
 * returns false until that sign-in has succeeded. An AsyncGate links ListenForEvents to the
 * WebSocketConnectionEstablished callback, which opens the gate once the socket is up.
 */
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Threading;
using Dranetia.Phoenix.Interfaces.Log;
using Dranetia.Serenity.Transport;
using Dranetia.Phoenix.Shared.EventViewer.Data;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Phoenix.Shared.PublicWrappers;
using Dranetia.Phoenix.Shared.Util;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Shared.EventViewer.Services
{
    public class EventViewerDataAdapter : EventViewerDataAdapterBase, IWebSocketManagerCallbacks
    {
        private readonly AsyncGate _webSocketConnectedGate = new AsyncGate(false);
        private SerenityAccessWrapper _wrapper;
        private WebSocketManager _webSocketManager;
        internal static IEventViewerDataAdapter Instance { get; private set; }

        static EventViewerDataAdapter()
        {
            // Runs once, before the type is first used, and changes these settings for every HTTP
            // connection in the application domain, not just this adapter's.
            ServicePointManager.DefaultConnectionLimit = 100;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        public EventViewerDataAdapter(ILogger logger) : base(logger)
        {
            _wrapper = new SerenityAccessWrapper();
            // Each new adapter replaces the static Instance, so it refers to the one constructed
            // last.
            Instance = this;
        }

        public override bool IsAuthenticated
        {
            get
            {
                return SerSystem != null && _wrapper.IsAuthenticated;
            }
        }

        protected override ISerSystem SerSystem
        {
            get
            {
                return _wrapper?.SecurityManager?.SerSystem;
            }
        }

        public override async Task<bool> Authenticate(ConnectedSystemModel system, string userName, string password)
        {
            Logout();
            // The token path is taken only when both BaseURI and AuthToken have values; otherwise
            // the address and credentials are used on port 443.
            bool useAuthToken = system.BaseURI.HasValue() && system.AuthToken.HasValue();
            var results = useAuthToken
                ? await _wrapper.Authenticate(system.BaseURI, system.AuthToken)
                : await _wrapper.Authenticate(system.Address, userName, password, 443, true);
            return results;
        }

        public override void Logout()
        {
            // The socket is disposed even when the wrapper is no longer authenticated.
            ClearWebSocket();

            if (this.IsAuthenticated)
            {
                _wrapper.Disconnect();
            }
        }

        private void ClearWebSocket()
        {
            if (_webSocketManager != null)
            {
                _webSocketManager.Dispose();
                _webSocketManager = null;
            }
        }

        public override async Task<bool> ListenForEvents()
        {
            bool success = false;
            if (IsAuthenticated)
            {
                try
                {
                    ClearWebSocket();

                    _webSocketManager = new WebSocketManager(_wrapper.SecurityManager.SerSystem,
                        new List<IWebSocketManagerCallbacks>(){this}, false, true);

                    // Closing the gate before enabling the socket has two effects: an open left
                    // over from an earlier connection cannot end the wait at once, and a callback
                    // that fires right after Enabled is set cannot be undone by a later close.
                    _webSocketConnectedGate.CloseGate();
                    _webSocketManager.Enabled = true;
                    await _webSocketConnectedGate.WaitForGateToOpen(TimeSpan.FromSeconds(15));
                    success = true;
                }
                catch (Exception e)
                {
                    // Any exception from creating, enabling or waiting on the socket lands here
                    // and leaves success false.
                    _logger.Warn($"Unable to create web socket: {e}");
                }
            }
            return success;
        }

        public Task WebSocketConnectionEstablished(WebSocketManager sender)
        {
            _webSocketConnectedGate.OpenGate();
            return Task.CompletedTask;
        }
    }
}
