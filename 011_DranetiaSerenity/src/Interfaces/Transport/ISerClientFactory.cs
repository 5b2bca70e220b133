/*
 * Three overloads log in with a username and password, with an auth token or SSO ticket, or with
 * every option given (port, SSL, accepted versions).
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces.Transport
{
    /// <summary>
    /// Creates a client logged in to one server.
    /// </summary>
    public interface ISerClientFactory
    {
        /// <summary>
        /// When tag is left out, CallerMemberName fills it with the calling member's name.
        /// </summary>
        Task<ISerenityClient> CreateClientAsync(string address, string username, string password, string clientId, [CallerMemberName] object tag = null);

        Task<ISerenityClient> CreateClientAsync(string address, string authToken, [CallerMemberName] object tag = null, string ssoTicket = null);

        Task<ISerenityClient> CreateClientAsync(string address, string username, string password, int port, bool ssl, string clientId, string authToken = null, bool sendRequestExceptionMessage = true, [CallerMemberName] object tag = null, ICollection<Version> supportedVersions = null, string ssoTicket = null);
    }
}
