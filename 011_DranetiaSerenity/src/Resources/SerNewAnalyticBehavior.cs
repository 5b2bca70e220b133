/*
 * Request body for creating an analytic behavior: the behavior type, naming and enablement, the
 * object type it watches, and optional per-analytic settings for line counting, zone presence and
 * wrong-way detection, each held through its interface.
 */
using AnalyticObjectType = Dranetia.Serenity.Enums.AnalyticObjectType;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    public class SerNewAnalyticBehavior : SerResourceBase, ISerNewAnalyticBehavior
    {
        public SerNewAnalyticBehavior()
        {
            Type = "NewAnalyticBehavior";
        }

        /// <summary>
        /// The type of the analytic behavior.
        /// Required for analytic behavior creation.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public AnalyticBehaviorType BehaviorType { get; set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }


        /// <summary>
        /// Interface-typed, so writing uses the runtime object, while reading needs a creation
        /// converter because Json.NET cannot instantiate an interface.
        /// </summary>
        [JsonProperty(PropertyName = "object_line_counter")]
        public ISerObjectLineCounter ObjectLineCounter { get; set; }
        [JsonProperty(PropertyName = "object_type")]
        public AnalyticObjectType ObjectType { get; set; }

        [JsonProperty(PropertyName = "object_in_zone")]
        public ISerObjectInZone ObjectInZone { get; set; }

        [JsonProperty(PropertyName = "object_wrong_way_zone")]
        public ISerObjectWrongWayZone ObjectWrongWayZone { get; set; }
        /// <summary>
        /// Nullable, so an unset severity is written as null under Json.NET's default null
        /// handling.
        /// </summary>
        [JsonProperty(PropertyName = "severity")]
        public int? Severity { get; set; }
    }
}
