/*
 * Deserializes a page of access points, read from the JSON array "access_points", into the
 * collection base's Items list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerAccessPoints
        : SerCollectionBase<SerAccessPoint>
    {
        public static readonly int DefaultPageSize = 500;

        [JsonProperty(PropertyName = "access_points")]
        public override List<SerAccessPoint> Items { get; set; }
    }
}
