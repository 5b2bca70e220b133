/*
 * Holds the Twilio SMS settings (sender number, account SID, auth token and enabled flag) and
 * sends them to the server, either to save them or to check them. Saving posts a copy that holds
 * only these four settings. Validation posts the same settings with a target number to the
 * validate link and reads back a boolean answer.
 */
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;

using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerConfigTwilio : ModifiableResource, ISerConfigTwilio
    {
        #region LinkKeys
        internal static class LinkKeys
        {
            public const string VALIDATE_TWILIO = "/dranetia/rel/validate";
        }
        #endregion LinkKeys

        [JsonProperty(PropertyName = "from")]
        public string FromNumber { get; set; }

        [JsonProperty(PropertyName = "account_sid")]
        public string ActSID { get; set; }

        [JsonProperty(PropertyName = "auth_token")]
        public string AuthToken { get; set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool IsSmsEnabled { get; set; }

        public SerConfigTwilio()
        {
        }

        /// <summary>
        /// Save data to the Serenity server
        /// </summary>
        /// <returns>Result of save operation</returns>
        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                var editResource = GetEditResource();

                return await SaveAsyncCore(editResource, true);
            }
            catch (System.Exception exception)
            {
                // Exceptions are returned inside a failed SerenityResponse and are not logged.
                return new SerenityResponse(false, exception);
            }
        }

        protected override object GetEditResource()
        {
            // A new SerConfigTwilio is used as the edit body, so only the four settings are sent
            // and none of this instance's other state.
            return new SerConfigTwilio
            {
                FromNumber = FromNumber,
                ActSID = ActSID,
                AuthToken = AuthToken,
                IsSmsEnabled = IsSmsEnabled
            };
         }

        /// <summary>
        /// Test validity of SMS server.
        /// </summary>
        /// <returns>True if SMS server is valid, otherwise false.</returns>
        public async Task<bool> ValidateSmsServer(string toNumber)
        {
            // The to-number is added only for this check and is not stored on the resource.
            var configTwilioInfo = new SerTwilioInfo
            {
                FromNumber = FromNumber,
                ActSID = ActSID,
                AuthToken = AuthToken,
                IsSmsEnabled = IsSmsEnabled,
                ToNumber = toNumber
            };

            // ValueOrDefault turns an empty result into false, so the method gives false when no
            // value comes back.
            var requestWasSuccessfully = (await ActOnRequiredLinkAsync(LinkKeys.VALIDATE_TWILIO,
                async link =>
                {
                    HttpResponseMessage response = await Client.PostSerenityResourceAsync<ISerTwilioInfo>(
                    link,
                    configTwilioInfo,
                    false,
                    ResponseType.JSON);

                    // An HTTP failure is logged and gives false; a success status returns the
                    // server's boolean, so a reachable server can still answer false.
                    if (!response.IsSuccessStatusCode)
                    {
                        Log.Debug("ERROR! Unable to test the Twilio connection. " + response?.IsSuccessStatusCode);
                    }
                    else
                    {
                        var parsedResponse = await Client.ParseResponse<SerResourceBoolean>(response);

                        return parsedResponse.Data.Value;
                    }

                    return response.IsSuccessStatusCode;
         })).ValueOrDefault;

            return requestWasSuccessfully;
        }
    }
}
