using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Collections;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Properties;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Functional.Option;
using Dranetia.Serenity.Interfaces.Transport;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Reader representation for ELV connection object per the Serenity TAG Relationship.
    /// This connection object is a singleton and is always present in the database.
    /// </summary>
    internal class SerConfigVxConnection : SerResourceBase, ISerConfigVxConnection
    {
        /// <summary>
        /// The prefix to use, if the header is needed. {prefix}: {hostname}
        /// </summary>
        public const string ELEVATE_HOST = "X-Elevate-Host";

        internal static class LinkKeys
        {           
            public const string CONNECT = "/dranetia/rel/connect";
            public const string DISCONNECT = "/dranetia/rel/disconnect";
            public const string ENABLE = "/dranetia/rel/enable";
            public const string DISABLE = "/dranetia/rel/disable";
            public const string ORGANIZATION = "/dranetia/rel/organization";
        }

        /// <summary>
        /// Gets the connection status.
        /// </summary>
        /// <value>The status.</value>
        [JsonProperty("status")]
        public ConnectionStatus Status { get; set; }

        /// <summary>
        /// Gets the status reason if in the 'CONNECTING' state.
        /// </summary>
        /// <value>The status reason.</value>
        [JsonProperty("status_reason")]
        public ConnectionStatusReason? StatusReason { get; set; }

        #region Service Methods

        /// <summary>
        /// Connects to Vx using the specified access token asynchronously.
        /// </summary>
        /// <param name="token">The access token.</param>
        public async Task<bool> Connect(string token)
        {
            // The token is wrapped in a string resource so it posts as a JSON body.
            var tokenValue = new SerResourceString() { Value = token };

            var customHeaders = new Dictionary<string, string>();
            // The host header is only added when the setting has non-whitespace text, and it is
            // sent trimmed.
            if(!Properties.Settings.Default.ElevateHostname.IsNullOrWhitespace())
            {
                customHeaders.Add(ELEVATE_HOST, Properties.Settings.Default.ElevateHostname.Trim());
            }
            // ActOnRequiredLinkAsync is used here, unlike the other actions, and the result is
            // unwrapped with Value.
            return (await this.ActOnRequiredLinkAsync(LinkKeys.CONNECT, async link => {
                return (await Client.PostSerenityResourceAsync(link, tokenValue, useCookie: false, requestType: ResponseType.JSON, throwIfNotFound: true, throwIfFailed: true, silent: false, customHeaders: customHeaders)).IsSuccessStatusCode;
            })).Value;
        }

        /// <summary>
        /// Disconnects the connection asynchronously.
        /// </summary>
        public Task Disconnect()
        {
            // Posts an empty connection object as the body. If the server offers no disconnect
            // link, nothing is sent.
            return this.ActOnOptionalLinkAsync(LinkKeys.DISCONNECT, link => Client.PostSerenityResourceAsync(link, new SerConfigVxConnection(), useCookie: false));
        }

        /// <summary>
        /// Enables, but does not connect, the  connection asynchronously.
        /// </summary>
        public Task Enable()
        {
            return this.ActOnOptionalLinkAsync(LinkKeys.ENABLE, link => Client.PostSerenityResourceAsync(link, new SerConfigVxConnection(), useCookie: false));
        }

        /// <summary>
        /// Disabled, and disconnects if connected, the connection asynchronously.
        /// </summary>
        public Task Disable()
        {
            return this.ActOnOptionalLinkAsync(LinkKeys.DISABLE, link => Client.PostSerenityResourceAsync(link, new SerConfigVxConnection(), useCookie: false));
        }

        /// <summary>
        /// Gets the connected organization as an <see cref="ISerOrganization"/>.
        /// </summary>
        public async Task<ISerOrganization> GetConnectedOrganization()
        {
            // Any failure while fetching is logged and yields null. A missing organization link
            // also gives null through ValueOrDefault, so callers must handle null.
            return (await this.ActOnOptionalLinkAsync<ISerOrganization>(LinkKeys.ORGANIZATION, async link =>
            {
                ISerOrganization organization = null;

                try
                {
                    organization = await Client.GetSerenityResourceAsync<SerOrganization>(link, responseType: ResponseType.JSON);
                }
                catch (Exception ex)
                {
                    Log.WarnException("Failed to retrieve organization.", ex);
                }

                return organization;
            })).ValueOrDefault;
        }

        #endregion
    }
}
