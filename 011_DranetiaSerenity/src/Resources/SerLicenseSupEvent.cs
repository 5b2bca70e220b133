/*
 * Models one license support event as nullable fields read from JSON, and copies them one to one,
 * nulls included, into a LicenseSupEventModel.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;
using Custom = Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
    internal class SerLicenseSupEvent : Custom.ModifiableResource, ISerLicenseSupEvent
    {
        public SerLicenseSupEvent()
        {
            // Sets the base resource type tag. The event's own kind is read from the JSON "type"
            // field into EventType.
            Type = "LicenseSupEvent";
        }

        [JsonProperty(PropertyName = "current_balance")]
        public float? CurrentBalance { get; set; }

        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

        [JsonProperty(PropertyName = "time")]
        public DateTime? Time { get; set; }

        [JsonProperty(PropertyName = "type")]
        public SupEventType? EventType { get; set; }

        [JsonProperty(PropertyName = "value")]
        public Single? Value { get; set; }

        public LicenseSupEventModel ToModel()
        {
            // Each call makes a new model holding copies of these value fields.
            return new LicenseSupEventModel
            {
               CurrentBalance = CurrentBalance,
               Expiration = Expiration,
               Time = Time,
               EventType = EventType,
               Value = Value
            };
        }
    }
}
