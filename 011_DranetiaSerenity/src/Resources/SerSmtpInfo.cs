/*
 * Body for an SMTP test request: the SMTP settings plus a recipient, built by
 * SerConfigSmtp.ValidateSmtpServer and posted to the validate link.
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
    class SerSmtpInfo : ModifiableResource, ISerSmtpInfo
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SerSmtpInfo"/> class.
        /// </summary>
        public SerSmtpInfo()
        {
            Type = "SmtpInfo";
        }

    
        [JsonProperty(PropertyName = "from")]
        public string FromAddress { get; set; }

        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Port and Timeout are plain ints, so they are always written, as 0 when never set.
        /// </summary>
        [JsonProperty(PropertyName = "port")]
        public int Port { get; set; }

        [JsonProperty(PropertyName = "smtps")]
        public bool IsSmtpsEnabled { get; set; }
      
        [JsonProperty(PropertyName = "timeout")]
        public int Timeout { get; set; }

        /// <summary>
        /// The recipient of the test message, the only field here with no counterpart in
        /// SerConfigSmtp.
        /// </summary>
        [JsonProperty(PropertyName = "to")]
        public string ToAddress { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }
       
    }
}
