/*
 * Signs in to a Serenity system and keeps the resulting system and user on a SecurityManager that
 * is created once with each wrapper. Each Authenticate overload first clears any existing session.
 * It then builds a new client and fetches the system and its user. It stores both only after both
 * calls succeed. A failure is logged and returns false, leaving the session cleared.
 * IsAuthenticated depends only on the stored system, and Disconnect and Dispose release it.
 */
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Networking;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Transport;
using System;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Shared.PublicWrappers
{
    public class SerenityAccessWrapper : IDisposable
    {
        public Dranetia.Phoenix.Shared.Util.ISecurityManager SecurityManager { get; } =
            new Dranetia.Phoenix.Shared.Util.SecurityManager(new SerRepository(new SerenityConnectionStore(new SerClientFactory(new HttpClientFactory(), new SerenitySerializer()))));

        public SerenityAccessWrapper()
        {
        }

        public async Task<bool> Authenticate(string baseUrl, string authToken)
        {
            // Re-authenticating drops the old system and user references without disposing the
            // system; only Disconnect disposes it.
            if (IsAuthenticated)
            {
                SecurityManager.SerSystem = null;
                SecurityManager.SerUser = null;
            }
            try
            {
                var factory1 = new HttpClientFactory();
                // The client factory is given the host of the base URL. A malformed or relative
                // URL makes new Uri throw, which the catch turns into false.
                factory1.Domain = new Uri(baseUrl).Host;
                var factory2 = new SerenitySerializer();
                var factory = new SerClientFactory(factory1, factory2);
                var serSystem = await (await factory.CreateClientAsync(baseUrl, authToken, this.GetMethodName()))
                    .GetSystemAsync();
                var serUser = await serSystem.GetUserAsync();
                // The system is stored only after the user is fetched, so a failure in
                // GetUserAsync leaves both values null.
                SecurityManager.SerSystem = serSystem;
                SecurityManager.SerUser = serUser;
                return true;
            }
            catch (Exception ex)
            {
                Log.WarnException(ex);
                return false;
            }
        }
        /// <summary>
        /// Connects with an address and credentials instead of a token, defaulting to port 443 over
        /// SSL. The last argument to CreateClientAsync is passed as null.
        /// </summary>
        public async Task<bool> Authenticate(string address, string userName, string password, int port = 443, bool ssl = true)
        {
            if (IsAuthenticated)
            {
                SecurityManager.SerSystem = null;
                SecurityManager.SerUser = null;
            }
            try
            {
                var httpClientFactory = new HttpClientFactory();
                var serSerializer = new SerenitySerializer();
                var factory = new SerClientFactory(httpClientFactory, serSerializer);
                var serSystem = await (await factory.CreateClientAsync(address, userName, password, port, ssl, null)).GetSystemAsync();
                var serUser = await serSystem.GetUserAsync();
                SecurityManager.SerSystem = serSystem;
                SecurityManager.SerUser = serUser;
                return true;
            }
            catch (Exception ex)
            {
                Log.WarnException(ex);
                return false;
            }
        }
        

        public void Disconnect()
        {
            if (IsAuthenticated)
            {
                // The system is disposed before the references are cleared. Calling this again
                // does nothing, because IsAuthenticated is then false.
                SecurityManager.SerSystem.Dispose();
                SecurityManager.SerSystem = null;
                SecurityManager.SerUser = null;
            }
        }

        /// <summary>
        /// Only the system is checked; a stored user alone does not count as signed in.
        /// </summary>
        public bool IsAuthenticated => SecurityManager != null && SecurityManager.SerSystem != null;

        public void Dispose()
        {
            Disconnect();
        }
    }
}
