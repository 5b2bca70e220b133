using System;
using System.Net;
using Dranetia.Serenity.Transport;

namespace Dranetia.Serenity.Exceptions
{
    /// <summary>
    /// Used to signal that there is already a known connection at the specified IP address.
    /// </summary>
    public class ConnectionExistsException : Exception
    {
        /// <summary>
        /// The exception keeps the whole connection, and its endpoint is read through it only when
        /// asked.
        /// </summary>
        private readonly SerenityConnection _connection;

        /// <summary>
        /// Gets the IP address of the already known connection.
        /// </summary>
        public IPEndPoint Ip
        {
            // Throws if the exception was built with a null connection.
            get { return _connection.Ip; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionExistsException"/> class.
        /// </summary>
        /// <param name="connection">The connection that caused the issue.</param>
        internal ConnectionExistsException(SerenityConnection connection)
        {
            _connection = connection;
        }
    }
}
