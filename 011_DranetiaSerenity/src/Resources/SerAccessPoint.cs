/*
 * Represents an access point resource read from the Serenity server and carries out its actions
 * through the resource's hypermedia links. Each action looks up a rel key from LinkKeys in the
 * Links map and, when that key is present, sends a GET or POST through the shared Client. Missing
 * links and thrown errors are logged rather than raised, and they become a null device, an empty
 * list or a task that completes normally. Saving wraps the object in an edit request, and the
 * converter lets Json.NET build this class wherever an ISerAccessPoint is deserialized.
 */
using AccessStatus = Dranetia.Serenity.Interfaces.AccessStatus;
using AccessPointType = Dranetia.Serenity.Interfaces.AccessPointType;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Threading.Tasks;

using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerAccessPoint : ModifiableResource, ISerAccessPoint
    {
        #region LinkKeys
        /// <summary>
        /// Rel URIs used as keys into the Links map; each one names a server action this resource
        /// may offer.
        /// </summary>
        internal static class LinkKeys
        {
            public const string DEVICE = "/dranetia/rel/device";
            public const string ACCESS_LOCK = "/dranetia/rel/access_lock";
            public const string ACCESS_UNLOCK = "/dranetia/rel/access_unlock";
            public const string RESOURCE_RELS = "/dranetia/rel/resource_rels";
        }
        #endregion LinkKeys

        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "state")]
        public DeviceState State { get; set; }

        [JsonProperty(PropertyName = "status")]
        public List<AccessStatus> Status { get; set; }

        [JsonProperty(PropertyName = "type")]
        public AccessPointType AccessType { get; set; }

        /// <summary>
        /// Json.NET can fill this through the private setter because the property carries
        /// JsonProperty, while callers can only read it.
        /// </summary>
        [JsonProperty(PropertyName = "_embedded")]
        public ISerDevice EmbeddedDevice { get; private set; }

        /// <summary>
        /// Get the device associated with this access point
        /// </summary>
        /// <returns>The device if available</returns>
        public async Task<ISerDevice> GetDevice()
        {
            // Stays null when the device link is absent or the GET fails, so callers must check
            // for null.
            ISerDevice result = null;

            if (Links.TryGetValue(LinkKeys.DEVICE, out string link))
            {
                try
                {
                    result = await Client.GetSerenityResourceAsync<SerDevice>(link);
                }
                catch (SerenityException ex)
                {
                    // Server-side errors are logged with their error text and code, and they are
                    // not rethrown.
                    Log.WarnException($"{ex.SerenityError} {ex.Code}", ex);
                }
                catch (System.Exception ex)
                {
                    Log.WarnException("An expection was thrown while trying to GET resource", ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Get self.
        /// </summary>
        /// <returns>The self if available</returns>
        public async Task<ISerAccessPoint> GetSelf()
        {
            return await GetSelf<SerAccessPoint>();
        }

        /// <summary>
        /// Lock and Unlock differ only in the rel they post to; both complete normally even when
        /// the link is missing or the request fails, so the task does not tell the caller whether
        /// the action happened.
        /// </summary>
        public Task Lock(int timeout)
        {
            return PostTimeout(LinkKeys.ACCESS_LOCK, timeout);
        }

        public Task Unlock(int timeout)
        {
            return PostTimeout(LinkKeys.ACCESS_UNLOCK, timeout);
        }

        /// <summary>
        /// Get resource associations.
        /// </summary>
        /// <returns>The resource associations</returns>
        public async Task<IList<SerResourceRel>> GetResourceRels()
        {
            // This list is returned as it is, and so may be empty, when the link is missing, the
            // response has no items or the request throws.
            var resourceRels = new List<SerResourceRel>();
            if (Links.TryGetValue(LinkKeys.RESOURCE_RELS, out string link))
            {
                try
                {
                    var result = await Client.GetSerenityResourceAsync<SerResourceRels>(link);
                    if (result?.Items != null)
                    {
                        foreach (var rel in result.Items)
                        {
                            // Each relation gets this resource's Client so it can make its own
                            // server calls afterwards.
                            rel.Client = Client;
                            resourceRels.Add(rel);
                        }
                    }
                        
                }
                catch (SerenityException ex)
                {
                    Log.WarnException($"{ex.SerenityError} {ex.Code}", ex);
                }
                catch (System.Exception ex)
                {
                    Log.WarnException("An expection was thrown while trying to GET resource", ex);
                }
            }

            return resourceRels;
        }

        public override async Task<SerenityResponse> SaveAsync()
        {
            var serDevice = new SerEditAccessPointRequest(this);

            try
            {
                return await SaveAsyncCore(serDevice, true, true);
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and returned inside a failed SerenityResponse instead of
                // being thrown.
                Log.WarnException(ex);
                return new SerenityResponse(false, ex);
            }
        }
        private async Task PostTimeout(string relKey, int timeout)
        {
            if (Links.TryGetValue(relKey, out string link))
            {
                try
                {
                    // Negative timeouts are clamped to zero, so -5 is posted as 0 while 30 passes
                    // through unchanged.
                    timeout = timeout < 0 ? 0 : timeout;
                    // The timeout is sent as a SerInteger request body, not in the URL.
                    var serTimeout = new SerInteger() { Value = timeout };
                    await Client.PostSerenityResourceAsync(
                        link,
                        serTimeout);
                }
                catch (SerenityException ex)
                {
                    Log.WarnException($"{ex.SerenityError} {ex.Code}", ex);
                }
                catch (System.Exception ex)
                {
                    Log.WarnException("An expection was thrown while trying to POST resource", ex);
                }
            }
        }
    }

    internal class SerAccessPointConverter : CustomCreationConverter<ISerAccessPoint>
    {
        /// <summary>
        /// Json.NET calls Create whenever it must build an ISerAccessPoint, then fills the returned
        /// SerAccessPoint from the JSON.
        /// </summary>
        public override ISerAccessPoint Create(System.Type objectType)
        {
            return new SerAccessPoint();
        }
    }

}
