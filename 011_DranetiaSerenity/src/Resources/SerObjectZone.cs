/*
 * Zone resource whose vertex points live in the base collection's Items and are serialized as
 * "vertices", with a converter that creates it for the interface.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Dranetia.Serenity.Resources
{
    public class SerObjectZone : SerCollectionBase<SerPoint>, ISerObjectZone
    {
        [JsonProperty(PropertyName = "vertices")]
        public override List<SerPoint> Items { get; set; }

        [JsonIgnore]
        public List<SerPoint> Vertices => Items?.Cast<SerPoint>().ToList() ?? new List<SerPoint>().Cast<SerPoint>().ToList();

        public SerObjectZone(): base()
        {
            this.Type = "ObjectZone";
        }
    }

    class SerObjectZoneConverter : CustomCreationConverter<ISerObjectZone>
    {
        public override ISerObjectZone Create(Type objectType)
        {
            return new SerObjectZone();
        }
    }
}
