/*
 * Wraps a single system connection. The constructor validates the site's data annotations and
 * resolves its address to a fixed IP endpoint, while the client is only created on the first
 * TestConnection. TestConnection then fetches the system, records it in SerSystem, and marks the
 * site enabled or disabled depending on the outcome. The store compares connections by Ip, so that
 * endpoint is the connection's identity. Dispose releases the client if one was created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// Manages an individual connection to a system.
    /// </summary>
    internal class SerenityConnection
    {
        /// <summary>
        /// Passed to the client factory unchanged. It is null when the two-argument constructor is
        /// used.
        /// </summary>
        private readonly string _workstationId;
        private readonly ISerClientFactory _clientFactory;

        public SerenityConnection(SystemModel site, ISerClientFactory clientFactory)
            : this(site, clientFactory, null)
        {
        }
        
        public SerenityConnection(SystemModel site, ISerClientFactory clientFactory, string workstationId)
        {
            if (site == null)
            {
                throw new ArgumentNullException(nameof(site));
            }

            if (clientFactory == null)
            {
                throw new ArgumentNullException(nameof(clientFactory));
            }

            _workstationId = workstationId;

            // perform this early so that any hostname lookups happen early and concurrently.
            var results = new List<ValidationResult>();
            // The final true makes every property's validation attributes run, not only the
            // required ones. Each failure is logged with its member names before the constructor
            // throws.
            var site_valid = Validator.TryValidateObject(site, new ValidationContext(site), results, true);
            if (!site_valid)
            {
                foreach (var result in results)
                {
                    Log.Info(result.ErrorMessage + ". Invalid values: ");
                    foreach (var memberName in result.MemberNames)
                    {
                        Log.Info("  " + memberName);
                    }
                }

                throw new InvalidOperationException("Site is not valid.");
            }
            _clientFactory = clientFactory;
            Site = site;

            var ip = CheckIPAddressAndTryToLookupIfNotIpFormat(site.Address);
            // IPAddress.Parse throws FormatException if the resolved string is not an IP address,
            // so a constructed connection always has an endpoint.
            Ip = new IPEndPoint(IPAddress.Parse(ip), site.Port);
        }

        /// <summary>
        /// Validate that the address provided is in valid IP format and if it is not,
        /// then try an IP conversion since it likely is a name.
        /// </summary>
        /// <param name="address"></param>
        /// <returns>IP Address as string</returns>
        /// <exception cref="ArgumentException">
        /// if address is not valid and cannot be resolved to an IP
        /// </exception>
        public static string CheckIPAddressAndTryToLookupIfNotIpFormat(string address)
        {
            // The literal mock address skips resolution and maps to a fixed IP. TestConnection
            // maps that IP back to mock when it creates the client.
            if (!address.Equals("mock"))
                return IpResolver.ResolveToIp(address);
            else
                return "9.9.9.9";  // mock testing
        }

        public IPEndPoint Ip { get; }

        public SystemModel Site { get; }

        public ISerenityClient Client { get; private set; }

        public ISerSystemInternal SerSystem { get; private set; }


        public async Task<ISerSystem> TestConnection()
        {
            try
            {
                // The client is built once and reused, so a later test, such as one from
                // TryEnableConnection, uses the same client instead of creating another.
                if (Client == null)
                {
                    var address = Site.Address.Equals("9.9.9.9") ? "mock" : Site.Address;  // mock testing
                    Client = await _clientFactory.CreateClientAsync(address, Site.Username, Site.Password, Site.Port,
                        Site.UseSsl, _workstationId, Site.AuthToken, true, this.GetMethodName(nameof(TestConnection)), null, Site.SSOTicket);
                }

                var system = await Client.GetSystemAsync(true);
                // The as cast yields null if the returned system does not implement
                // ISerSystemInternal. The store treats a null result as a connection that did not
                // succeed.
                SerSystem = system as ISerSystemInternal;
                Site.State = SiteState.Enabled;

                return SerSystem;
            }
            catch (Exception ex)
            {
                Log.InfoException("Connection failed", ex);
                Site.State = SiteState.Disabled;

                // Rethrows with the original stack after the site has been marked disabled, so
                // callers see both the failure and the updated state.
                throw;
            }
        }

        public void Dispose()
        {
            Client?.Dispose();
        }
    }
}
