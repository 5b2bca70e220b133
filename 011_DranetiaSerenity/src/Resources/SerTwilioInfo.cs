/*
 * SMS settings for Twilio as a modifiable JSON resource: sender and recipient numbers, account
 * SID, auth token and an enabled flag.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    class SerTwilioInfo : ModifiableResource, ISerTwilioInfo
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SerTwilioInfo"/> class.
        /// </summary>
        public SerTwilioInfo()
        {
            Type = "TwilioInfo";
        }

    
        [JsonProperty(PropertyName = "from")]
        public string FromNumber { get; set; }

        [JsonProperty(PropertyName = "to")]
        public string ToNumber { get; set; }

        [JsonProperty(PropertyName = "account_sid")]
        public string ActSID { get; set; }

        [JsonProperty(PropertyName = "auth_token")]
        public string AuthToken { get; set; }

        /// <summary>
        /// A plain bool, so it is always written and reads as false when the JSON omits enabled.
        /// </summary>
        [JsonProperty(PropertyName = "enabled")]
        public bool IsSmsEnabled { get; set; }
        
    }
}
