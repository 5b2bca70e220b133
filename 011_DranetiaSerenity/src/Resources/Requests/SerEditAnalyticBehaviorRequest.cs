/*
 * Builds the body of a put request for an analytic behavior by copying each serialized property
 * from an existing SerAnalyticBehavior at construction. The properties stay settable afterwards,
 * so callers can change single values before serialization.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditAnalyticBehaviorRequest
    {
        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        // same as the current behavior's name, but useful to serialize for the put request
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        
        [JsonProperty(PropertyName = "object_line_counter")]
        public ISerObjectLineCounter ObjectLineCounter { get; set; }

        // same as the current behavior's object_type, but useful to serialize for the put request
        [JsonProperty(PropertyName = "object_type")]
        public AnalyticObjectType ObjectType { get; set; }

        [JsonProperty(PropertyName = "object_in_zone")]
        public ISerObjectInZone ObjectInZone { get; set; }

        [JsonProperty(PropertyName = "object_wrong_way_zone")]
        public ISerObjectWrongWayZone ObjectWrongWayZone { get; set; }
        /// <summary>
        /// Nullable, so a behavior without a severity passes null through; how that null is written
        /// depends on the serializer settings in use.
        /// </summary>
        [JsonProperty(PropertyName = "severity")]
        public int? Severity { get; set; }

        /// <summary>
        /// The argument is read for every property, so a null behavior throws
        /// NullReferenceException here.
        /// </summary>
        public SerEditAnalyticBehaviorRequest(SerAnalyticBehavior analyticBehavior)
        {
            Enabled = analyticBehavior.Enabled;
            Name = analyticBehavior.Name;
            ObjectLineCounter = analyticBehavior.ObjectLineCounter;
            ObjectType = analyticBehavior.ObjectType;
            ObjectInZone = analyticBehavior.ObjectInZone;
            ObjectWrongWayZone = analyticBehavior.ObjectWrongWayZone;
            Severity = analyticBehavior.Severity;
        }
    }
}
