/*
 * Collection of data sources read from a JSON object whose list sits under the capitalised
 * Resources key rather than a snake_case one.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    internal class SerEventResources : SerCollectionBase
                                       <
                                            SerDataSource
                                       >
    {
        [JsonProperty(PropertyName = "Resources")]
        public override List<SerDataSource> Items { get; set; }
    }
}
