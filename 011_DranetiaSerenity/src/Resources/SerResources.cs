/*
 * Generic collection whose items are read from the "resources" key as SerResource entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    class SerResources : SerCollectionBase<SerResource>
    {
        [JsonProperty(PropertyName = "resources")]
        public override List<SerResource> Items { get ; set ; }
    }
}
