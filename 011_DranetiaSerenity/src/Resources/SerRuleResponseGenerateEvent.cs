/*
 * Rule response settings for generating an event: a situation type and the list of source-event
 * fields to reuse, which starts with three entries.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    public class SerRuleResponseGenerateEvent : SerResourceBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SerRuleResponseGenerateEvent"/> class.
        /// </summary>
        public SerRuleResponseGenerateEvent()
        {
            Type = "Rule.Response.GenerateEvent";
        }

        [JsonProperty(PropertyName = "situation_type")]
        public string SituationType { get; set; }

        /// <summary>
        /// Each instance gets its own list; when Json.NET deserializes into this type with default
        /// settings it reuses the list and appends incoming names after the three defaults.
        /// </summary>
        [JsonProperty(PropertyName = "use_source_event_fields")]
        public List<string> UseSourceEventFields { get; set; } =
             new List<string>
            {
                        "severity",
                        "properties",
                        "source_device_id"
            };


    }
}
