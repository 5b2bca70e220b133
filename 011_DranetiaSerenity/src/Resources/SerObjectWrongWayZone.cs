/*
 * Models a wrong-way zone as a point collection under the zone key, with a minimum trigger angle
 * and a direction vector, plus a converter that lets Newtonsoft.Json build this class wherever the
 * interface type is declared.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources
{
	public class SerObjectWrongWayZone : SerCollectionBase<SerPoint>, ISerObjectWrongWayZone
    {
        public SerObjectWrongWayZone()
        {
            Type = "ObjectWrongWayZone";
        }

        [JsonProperty(PropertyName = "zone")]
        public override List<SerPoint> Items { get; set; }

        [JsonProperty("min_trigger_angle")]
        public int? MinTriggerAngle { get; set; }

        [JsonProperty("vector")]
        public ISerVector Vector { get; set; }

        /// <summary>
        /// Returns a new list on each read, or an empty one when Items is null, so edits to the
        /// result never change Items.
        /// </summary>
        [JsonIgnore]
        public List<SerPoint> Zone => Items?.ToList() ?? new List<SerPoint>();
    }

    internal class SerObjectWrongWayZoneConverter : CustomCreationConverter<ISerObjectWrongWayZone>
    {
        public override ISerObjectWrongWayZone Create(System.Type objectType)
        {
            return new SerObjectWrongWayZone();
        }
    }
}
