/*
 * Models a relay output with its name, state and embedded device, and switches it on or off by
 * patching its trigger link. Activate and deactivate both go through SetRelayTrigger, which sends
 * only the new state; SaveAsync sends the edited configuration through SaveAsyncCore and turns any
 * exception into a failed response. After deserialization the embedded device is lifted into
 * EmbeddedDevice so it can be read without another request.
 */
using RelayState = Dranetia.Serenity.Enums.RelayState;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Net;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    class SerRelayOutput : ModifiableResource, ISerRelayOutput
    {
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "state")]
        public RelayState State { get; set; }


        [JsonProperty(PropertyName = "_embedded")]
        public SerDataSourceEmbeddedResources EmbeddedResources { get; set; }

        public ISerDevice EmbeddedDevice { get; private set; }

        protected override void OnDeserialized()
        {
            base.OnDeserialized();
            // Null when the payload has no "_embedded" section.
            EmbeddedDevice = EmbeddedResources?.Device;
            NotifyPropertyChanged(nameof(OnDeserialized));
        }

        /// <summary>
        /// Requests the device through its link instead of using EmbeddedDevice.
        /// </summary>
        public async Task<ISerDevice> GetDeviceAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/device", async link =>
            {
                return await Client.GetSerenityResourceAsync<SerDevice>(link);
            })).ValueOrDefault;
        }

        

        public async Task DeactivateRelayAsync()
        {
            await SetRelayTrigger(RelayState.Inactive);
        }

        public async Task ActivateRelayAsync()
        {
            await SetRelayTrigger(RelayState.Active);
        }

        private async Task SetRelayTrigger(RelayState relayState)
        {
            // The link is read straight from Links; if it is missing, nothing is sent and only a
            // debug message is logged, so the caller sees no error.
            if (Links.TryGetValue("/dranetia/rel/trigger", out string link))
            {
                ISerRelayTrigger body = new SerRelayTrigger
                {
                    State = relayState
                };

                // Null members are skipped in the PATCH body, so unset members are left out.
                var response = await Client.PatchSerenityResourceIgnoreNullsAsync(link, body);
                if (!response.IsSuccessStatusCode)
                {
                    // Only a 403 raises an exception, carrying the status and the error code
                    // parsed from the response body; other failing statuses are logged and the
                    // call returns normally.
                    if (response.StatusCode == HttpStatusCode.Forbidden)
                    {
                        var error = Newtonsoft.Json.JsonConvert.DeserializeObject<SerError>(await response.Content.ReadAsStringAsync());
                        throw new Exceptions.SerenityException(response.StatusCode, error.Code);
                    }
                    else
                    {
                        Log.Debug($"Error patching relayTrigger : {response.StatusCode}");
                    }
                }
            }
            else
            {
                Log.Debug("Error: Relay Trigger Link: /dranetia/rel/trigger not found");
            }
        }

        private async Task<ISerRelayTrigger> GetRelayTrigger()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/trigger", async link =>
            {
                return await Client.GetSerenityResourceAsync<SerRelayTrigger>(link);
            })).ValueOrDefault;
        }


        public override async Task<SerenityResponse> SaveAsync()
        {
            var requestBody = new SerEditRelayConfigRequest(this);

            try
            {
                // Any exception is logged as a warning and returned as a failed SerenityResponse
                // rather than rethrown.
                return await SaveAsyncCore(requestBody, true, true);
            }
            catch (Exception e)
            {
                Log.WarnException(e);
                return new SerenityResponse(isSuccess: false, e, null);
            }
        }
    }
}
