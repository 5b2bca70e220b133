/*
 * Settable body for editing time configuration: external time servers, server source, time zone
 * name and an optional time value. It has only the implicit parameterless constructor, so every
 * value is set through the properties.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditConfigTimeRequest : SerResourceBase
    {
        [JsonProperty(PropertyName = "external_time_servers")]
        public List<string> ExternalTimeServers { get; set; }

        [JsonProperty(PropertyName = "time_server_source")]
        public TimeServerSource ServerSource { get; set; }

        [JsonProperty(PropertyName = "time_zone")]
        public string TimeZone { get; set; }

        [JsonProperty(PropertyName = "time")]
        public DateTime? Time { get; set; }
    }
}
