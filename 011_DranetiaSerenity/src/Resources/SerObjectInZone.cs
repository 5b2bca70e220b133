using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A Serenity Resource representing an object in zone analytic.
    /// </summary>
    public class SerObjectInZone : SerCollectionBase<SerPoint>, ISerObjectInZone
    {
        /// <summary>
        /// The list of points defining the zone vertices.
        /// </summary>
        [JsonProperty(PropertyName = "vertices")]
        public override List<SerPoint> Items { get; set; }

        /// <summary>
        /// The list of points defining the polygon vertices.
        /// </summary>
        [JsonIgnore]
        public List<SerPoint> Vertices
        {
            // A fresh copy is returned each time, so adding to Vertices never changes Items. A
            // null Items gives an empty list.
            get { return (Items ?? new List<SerPoint>()).ToList(); }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SerObjectInZone"/> class.
        /// </summary>
        public SerObjectInZone()
        {
            // The type tag marks the resource as an object-in-zone analytic for the server and the
            // converter.
            Type = "ObjectInZone";
        }
    }

    /// <summary>
    /// Lets Json.NET create a concrete zone for ISerObjectInZone properties.
    /// </summary>
    class SerObjectInZoneConverter : CustomCreationConverter<ISerObjectInZone>
    {
        public override ISerObjectInZone Create(Type objectType)
        {
            return new SerObjectInZone();
        }
    }
}
