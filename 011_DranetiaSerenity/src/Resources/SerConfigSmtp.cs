/*
 * Holds the server's SMTP settings as a JSON-mapped resource, saves edits through the inherited
 * save path, and asks the server to test them. SaveAsync builds a detached copy with
 * GetEditResource and hands it to SaveAsyncCore, turning any thrown exception into a failed
 * SerenityResponse instead of letting it escape. ValidateSmtpServer copies the current settings
 * plus a recipient into a SerSmtpInfo body and posts it to the link stored under the validate
 * relation, returning the boolean the server reports.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    class SerConfigSmtp : ModifiableResource, ISerConfigSmtp
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SerConfigSmtp"/> class.
        /// </summary>
        public SerConfigSmtp()
        {
        }

    
        [JsonProperty(PropertyName = "from")]
        public string FromAddress { get; set; }

        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "smtps")]
        public bool IsSmtpsEnabled { get; set; }

        [JsonProperty(PropertyName = "validate_cert")]
        public bool ValidateCert { get; set; }

        [JsonProperty(PropertyName = "timeout")]
        public int Timeout { get; set; }

        [JsonProperty(PropertyName = "port")]
        public int Port { get; set; }

        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                var editResource = GetEditResource();
                return await SaveAsyncCore(editResource);
            }
            catch (Exception ex)
            {
                // Exceptions from building the copy or from sending become a failed response
                // carrying the exception, so callers check the result instead of catching.
                return new SerenityResponse(false, ex);
            }
        }

        protected override object GetEditResource()
        {
            // Only the eight JSON-mapped settings are copied; nothing inherited from
            // ModifiableResource is set on the copy.
            return new SerConfigSmtp
            {
                FromAddress = FromAddress,
                Host = Host,
                Password = Password,
                Username = Username,
                IsSmtpsEnabled = IsSmtpsEnabled,
                ValidateCert = ValidateCert,
                Timeout = Timeout,
                Port = Port,            
            };
        }

        internal static class LinkKeys
        {
            /// <summary>
            /// Relation key under which the server exposes the SMTP test link.
            /// </summary>
            public const string VALIDATE_SMTP = "/dranetia/rel/validate";
        }
        
        /// <summary>
        /// Asks the server to test the SMTP settings by sending to the given address.
        /// </summary>
        /// <returns>
        /// A task containing <see langword="true"/> if the SMTP connection
        /// was validated; <see langword="false"/> otherwise.
        /// </returns>
        public async Task<bool> ValidateSmtpServer(string toAddress)
        {
            // SerSmtpInfo has no certificate-validation field, so ValidateCert is not part of the
            // test body; toAddress fills the one field SerConfigSmtp lacks.
            var configSmtpInfo = new SerSmtpInfo
            {
                FromAddress = FromAddress,
                Host = Host,
                Password = Password,
                Username = Username,
                IsSmtpsEnabled = IsSmtpsEnabled,
                Timeout = Timeout,
                Port = Port,
                ToAddress = toAddress
            };

            return (await ActOnRequiredLinkAsync(LinkKeys.VALIDATE_SMTP, async (link) =>
            {
                var response = await Client.PostSerenityResourceAsync<ISerSmtpInfo>(link, configSmtpInfo,
                    false, ResponseType.JSON);

                if (response.IsSuccessStatusCode)
                {
                    // The verdict comes from the parsed boolean body, so a success status can
                    // still yield false.
                    var validation = await Client.ParseResponse<SerResourceBoolean>(response);
                    return validation.Data.Value;
                }

                Log.Debug("ERROR! Unable to test the smtp connection. " + response?.IsSuccessStatusCode);
                // Reaching this line means the status was not a success, so the lambda yields
                // false.
                return response.IsSuccessStatusCode;
            })).ValueOrDefault;
        }
    }
}
