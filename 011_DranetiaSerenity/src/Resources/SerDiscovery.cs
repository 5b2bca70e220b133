/*
 * Reports the server's device discovery progress and starts new discovery runs. Both public
 * Trigger overloads build a SerDiscoveryRequest, one naming protocols and one naming explicit
 * search targets, and pass it to the private overload, which posts it through the trigger link.
 * Failures are logged rather than thrown, except a 503 from the server, which becomes a
 * ServiceUnavailableException.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.DataTypes.Exceptions;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    internal class SerDiscovery : SerResourceBase, ISerDiscovery
    {
        internal static class LinkKeys
        {
            public const string TRIGGER = "/dranetia/rel/trigger";
        }

        [JsonProperty("initiated")]
        public DateTime? Initiated
        {
            get;
            set;
        }

        [JsonProperty("is_discovering")]
        public bool IsDiscovering
        {
            get;
            set;
        }

        [JsonProperty("is_initializing")]
        public bool IsInitializing
        {
            get;
            set;
        }

        [JsonProperty("num_discovered")]
        public int NumDiscovered
        {
            get;
            set;
        }


        [JsonProperty("num_initialization_errors")]
        public int NumInitializationErrors
        {
            get;
            set;
        }

        [JsonProperty("num_initialized")]
        public int NumInitialized
        {
            get;
            set;
        }

        /// <summary>
        /// Adds one protocol name per enabled flag; with both flags false the request goes out with
        /// an empty protocols list.
        /// </summary>
        public Task Trigger(bool useSsdp = true, bool useWsDiscovery = true)
        {
            SerDiscoveryRequest discoveryRequest = new SerDiscoveryRequest();

            if (useSsdp)
            {
                discoveryRequest.Protocols.Add("ssdp");
            }

            if (useWsDiscovery)
            {
                discoveryRequest.Protocols.Add("wsdiscovery");
            }

            return Trigger(discoveryRequest);
        }

        /// <summary>
        /// Leaves Protocols empty and sends only the given search targets.
        /// </summary>
        public Task Trigger(List<SerDeviceSearch> deviceSearch)
        {
            return Trigger(new SerDiscoveryRequest() { DeviceSearch = deviceSearch });
        }

        private Task Trigger(SerDiscoveryRequest discoveryRequest)
        {
            return ActOnOptionalLinkAsync(LinkKeys.TRIGGER, async link =>
            {
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, discoveryRequest);
                    // A null response and a non-success status are handled alike: a warning is
                    // logged and no exception reaches the caller.
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        Log.Warn("Failed to trigger discovery.");
                    }
                }
                catch (SerenityException e) when (e.HttpCode == HttpStatusCode.ServiceUnavailable)
                {
                    // A 503 means a run is already underway; it is rethrown as a typed exception
                    // so callers can tell it apart from other failures, which the next handler
                    // only logs.
                    throw new ServiceUnavailableException("Cannot trigger discovery while discovery is in progress.", e);
                }
                catch (Exception e)
                {
                    Log.DebugException(e);
                }
            });
        }
    }
}
