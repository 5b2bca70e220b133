/*
 * Wraps a Serenity WebSocketManager so callers receive connection and event notifications as
 * ordinary .NET events. Creating a socket needs an authenticated SerenityAccessWrapper, tears down
 * any earlier manager, then registers this object as the manager's only callback and enables it.
 * Manager callbacks are re-raised synchronously as OnConnectionEstablished and OnEventRecevied,
 * while ClearWebSocket and Dispose disable the manager and raise OnConnectionClosed.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Transport;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Shared.PublicWrappers
{
    public class EventClientWrapper : IWebSocketManagerCallbacks, IDisposable
    {
        SerenityAccessWrapper _serenityAccessWrapper;
        WebSocketManager _webSocketManager;
        public event EventHandler OnConnectionEstablished;
        public event EventHandler<SerEventArgs> OnEventRecevied;
        public event EventHandler OnConnectionClosed;

        public EventClientWrapper(SerenityAccessWrapper serenityAccessWrapper)
        {
            _serenityAccessWrapper = serenityAccessWrapper;
        }

        public void CreateWebSocket()
        {
            // Subscribes to user notifications but not to all events.
            CreateWebSocketForEvents(true, false);
        }

        public void CreateWebSocketForEvents(bool userNotification, bool allEvents)
        {
            // This check sits outside the try, so an unauthenticated call throws to the caller
            // instead of only being logged.
            if (!_serenityAccessWrapper.IsAuthenticated)
                throw new Exception("Must already be authenticated.");
            // Failures while building or enabling the manager are only logged, so the caller gets
            // no exception.
            try
            {
                // Stops any earlier manager before it is replaced, raising OnConnectionClosed if
                // it was enabled.
                ClearWebSocket();
                _webSocketManager = new WebSocketManager(_serenityAccessWrapper.SecurityManager.SerSystem, new List<IWebSocketManagerCallbacks> { this }, userNotification, allEvents);
                _webSocketManager.Enabled = true;
            }
            catch (Exception ex) { Log.DebugException(ex); }
        }

        public void ClearWebSocket()
        {
            // A manager that exists but is disabled is left in place, and no close event is
            // raised.
            if (_webSocketManager != null && _webSocketManager.Enabled)
            {
                _webSocketManager.Enabled = false;
                _webSocketManager = null;
                OnConnectionClosed?.Invoke(this, new EventArgs());
            }
        }

        Task IWebSocketManagerCallbacks.WebSocketConnectionEstablished(WebSocketManager sender)
        {
            OnConnectionEstablished?.Invoke(this, new EventArgs());
            // Handlers have already run synchronously by this point, so the returned task is
            // already complete.
            return Task.CompletedTask;
        }

        Task IWebSocketManagerCallbacks.WebSocketEventReceived(WebSocketManager sender, ISerEvent serEvent)
        {
            OnEventRecevied?.Invoke(this, new SerEventArgs(serEvent));
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            ClearWebSocket();
        }
    }

    public class SerEventArgs : EventArgs
    {
        public ISerEvent SerEvent { get; set; }

        public SerEventArgs(ISerEvent serEvent)
        {
            SerEvent = serEvent;
        }
    }
}
