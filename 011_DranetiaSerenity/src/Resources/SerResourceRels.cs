/*
 * Binds a collection response that lists resource relations, together with its collection header.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Collection of SerResourceRel objects.
    /// </summary>
    public class SerResourceRels : SerResourceBase
    {
        [JsonProperty(PropertyName = "collection_header")]
        public SerCollectionHeader CollectionHeader { get; set; }

        [JsonProperty(PropertyName = "resource_rels")]
        public List<SerResourceRel> Items { get; set; }
    }
}
