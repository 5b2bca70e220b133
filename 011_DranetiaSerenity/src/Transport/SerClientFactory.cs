/*
 * Builds SerHttpClient instances and logs them in before returning them. The overloads first
 * normalise their arguments: one defaults to port 443 over https, one splits a URL into host, port
 * and scheme, and one parses version strings. All of them end in the last overload. That overload
 * gets an IHttpClient from the factory for the client id and token, creates the client and awaits
 * LoginAsync. It disposes the client if the login throws, so a client is returned only after its
 * login has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Networking;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Transport;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// Creates SerHttpClients and logs them in to their server.
    /// </summary>
    public class SerClientFactory : ISerClientFactory
    {
        /// <summary>
        /// Used whenever the caller gives no port, together with https.
        /// </summary>
        private const int DEFAULT_PORT = 443;

        private readonly IHttpClientFactory _httpClientFactory;
        private readonly ISerenitySerializer _serializer;

        public SerClientFactory(IHttpClientFactory httpClientFactory, ISerenitySerializer serializer)
        {
            _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
            _serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        /// <summary>
        /// The tag defaults to the caller's member name and is used only in the creation log line.
        /// </summary>
        public Task<ISerenityClient> CreateClientAsync(string address, string username, string password, string clientId, [CallerMemberName] object tag = null)
        {
            return CreateClientAsync(address, username, password, DEFAULT_PORT, true, clientId, tag: tag);
        }

        /// <summary>
        /// Logs in with a session token or an SSO ticket. The address may be a whole URL such as
        /// "https://host:port"; a bare host name means https on port 443.
        /// </summary>
        public Task<ISerenityClient> CreateClientAsync(string address, string authToken, [CallerMemberName] object tag = null, string ssoTicket = null)
        {
            // These defaults stay in place when the address is not an absolute URI. An absolute
            // URI with an empty host also keeps the whole address as the host.
            var host = address;
            var port = DEFAULT_PORT;
            var ssl = true;
            if (Uri.TryCreate(address, UriKind.Absolute, out var uri) && uri.Host.Length > 0)
            {
                host = uri.Host;
                port = uri.Port;
                ssl = uri.Scheme == Uri.UriSchemeHttps;
            }

            // The cast picks the ICollection<Version> overload, since a bare null would also fit
            // the string array one. With a null username and client id, only the token or ticket
            // is sent.
            return CreateClientAsync(host, null, null, port, ssl, null, authToken, true, tag, (ICollection<Version>)null, ssoTicket);
        }

        /// <summary>
        /// The API versions are given as text ("5.2"); a text that is no version is skipped.
        /// </summary>
        public Task<ISerenityClient> CreateClientAsync(string address, string username, string password, int port, bool ssl, string clientId, string authToken,
            bool sendRequestExceptionMessage, object tag, string[] supportedVersions, string ssoTicket = null)
        {
            // For example, ["5.2", "x", "6.0"] becomes the versions 5.2 and 6.0, while a null
            // array stays null.
            var versions = supportedVersions?.Select(v => Version.TryParse(v, out var version) ? version : null).Where(v => v != null).ToList();
            return CreateClientAsync(address, username, password, port, ssl, clientId, authToken, sendRequestExceptionMessage, tag, versions, ssoTicket);
        }

        public async Task<ISerenityClient> CreateClientAsync(string address, string username, string password, int port, bool ssl, string clientId, string authToken = null,
            bool sendRequestExceptionMessage = true, [CallerMemberName] object tag = null, ICollection<Version> supportedVersions = null, string ssoTicket = null)
        {
            // A whitespace-only address is rejected like a null one.
            if (string.IsNullOrWhiteSpace(address))
            {
                throw new ArgumentNullException(nameof(address));
            }

            Log.Debug($"Creating a client of {address}:{port} for {tag}.");
            // The factory is asked for an IHttpClient keyed by the client id and token.
            var client = new SerHttpClient(_httpClientFactory.GetClient(clientId, authToken), _serializer, address, port, ssl,
                username, password, authToken, ssoTicket, sendRequestExceptionMessage);
            try
            {
                await client.LoginAsync(supportedVersions).ConfigureAwait(false);
            }
            catch
            {
                // The client that failed to log in is disposed before the original exception is
                // rethrown unchanged.
                client.Dispose();
                throw;
            }

            return client;
        }
    }
}
