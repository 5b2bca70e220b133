/*
 * Models an analytic behavior with its type, object class and severity, and optional settings for
 * line counting, object in zone and wrong-way zone. Edits are saved by wrapping the object in an
 * edit request that goes through the shared save path. The converter lets Json.NET create this
 * class wherever an ISerAnalyticBehavior is deserialized.
 */
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerAnalyticBehavior : ModifiableResource, ISerAnalyticBehavior
    {
        #region LinkKeys
        internal static class LinkKeys
        {
            public const string DELETE = "/dranetia/rel/delete";
        }
        #endregion LinkKeys

        public SerAnalyticBehavior()
        {
            // Type is set in the constructor, so every instance carries this tag, including
            // instances built by the converter.
            Type = "AnalyticBehavior";
        }

        [JsonProperty(PropertyName = "type")]
        public AnalyticBehaviorType BehaviorType { get; set; }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "object_line_counter")]
        public ISerObjectLineCounter ObjectLineCounter { get; set; }

        [JsonProperty(PropertyName = "object_type")]
        public AnalyticObjectType ObjectType { get; set; }

        [JsonProperty(PropertyName = "object_in_zone")]
        public ISerObjectInZone ObjectInZone { get; set; }

        [JsonProperty(PropertyName = "object_wrong_way_zone")]
        public ISerObjectWrongWayZone ObjectWrongWayZone { get; set; }

        /// <summary>
        /// Nullable, so a missing severity stays null instead of becoming zero.
        /// </summary>
        [JsonProperty(PropertyName = "severity")]
        public int? Severity { get; set; }

        /// <summary>
        /// Save data to the Serenity server
        /// </summary>
        /// <returns>Result of save operation</returns>
        public override async Task<SerenityResponse> SaveAsync()
        {
            var serEditResource = new SerEditAnalyticBehaviorRequest(this);
            // Failures are logged and returned as a failed SerenityResponse that carries the
            // exception, so this method does not throw because of the save.
            try
            {
                return await SaveAsyncCore(serEditResource, false, true);
            }
            catch (System.Exception exception)
            {
                Log.WarnException(exception);
                return new SerenityResponse(false, exception);
            }
        }
    }

    internal class SerAnalyticBehaviorConverter : CustomCreationConverter<ISerAnalyticBehavior>
    {
        /// <summary>
        /// Returning the concrete class lets Json.NET fill the JsonProperty-mapped fields when it
        /// deserializes the interface type.
        /// </summary>
        public override ISerAnalyticBehavior Create(System.Type objectType)
        {
            return new SerAnalyticBehavior();
        }
    }
}
