using System;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.NamedPipes
{
    /// <summary>
    /// Represents the server side of a named pipes connection.
    /// </summary>
    public interface INamedPipesServerManager
    {
        /// <summary>
        /// Gets whether a client is connected.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Starts the server on the given pipe.
        /// </summary>
        /// <param name="pipeName">The name of the pipe.</param>
        void Start(string pipeName);

        /// <summary>
        /// Stops the server.
        /// </summary>
        void Stop();

        /// <summary>
        /// Sends a message to the client.
        /// </summary>
        /// <typeparam name="TMessage">The message type.</typeparam>
        /// <param name="msg">The message to send.</param>
        /// <param name="timeoutInMilliseconds">The time to wait for the message to be sent.</param>
        /// <returns>True if the message was sent, false otherwise.</returns>
        Task<bool> SendMessage<TMessage>(TMessage msg, int timeoutInMilliseconds = 5000) where TMessage : NamedPipesMessage;

        /// <summary>
        /// Registers a recipient for messages of the given type.
        /// </summary>
        /// <typeparam name="TMessage">The message type.</typeparam>
        /// <param name="recipient">The recipient.</param>
        /// <param name="action">The action to run when a message is received.</param>
        void RegisterForMessages<TMessage>(object recipient, Action<TMessage> action) where TMessage : NamedPipesMessage;

        /// <summary>
        /// Unregisters a recipient from all messages.
        /// </summary>
        /// <param name="recipient">The recipient.</param>
        void UnregisterForMessages(object recipient);
    }
}
