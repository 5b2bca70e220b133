using System.Threading.Tasks;

namespace Dranetia.Phoenix.Shared.Alerts
{
    using Dranetia.Serenity.Interfaces;

    /// <summary>
    /// Defines callbacks necessary for supporting a <see cref="WebSocketManager"/>
    /// </summary>
    public interface IWebSocketManagerCallbacks
    {
        /// <summary>
        /// Invoked when a <see cref="WebSocketManager"/> has successfully established a socket connection to a websocket
        /// </summary>
        /// <param name="sender"> Manager reporting the connect status. </param>
        /// <returns> A <see cref="Task"/> object associated with the asynchronous operation. </returns>
        Task WebSocketConnectionEstablished(WebSocketManager sender);

        /// <summary>
        /// Invoked when a <see cref="WebSocketManager"/> receives an event on its connected web socket
        /// </summary>
        /// <param name="sender"> Manager raising the event. </param>
        /// <param name="serEvent"> <see cref="ISerEvent"/> object received from a web socket connection </param>
        /// <returns> A <see cref="Task"/> object associated with the asynchronous operation. </returns>
        Task WebSocketEventReceived(WebSocketManager sender, ISerEvent serEvent);
    }
}
