using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// The paging header of a collection: the link of the next page (absent on the last page) and
    /// the number of items of the whole collection when the server counted them.
    /// </summary>
    public class SerCollectionHeader
    {
        [JsonProperty(PropertyName = "next_link", NullValueHandling = NullValueHandling.Ignore)]
        public string NextLink { get; set; }

        [JsonProperty(PropertyName = "total_items", NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalItems { get; set; }

        /// <summary>
        /// The limits of the fields of new items, per item type, e.g. "NewPtzPreset" -> "index".
        /// </summary>
        [JsonProperty(PropertyName = "_limits", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, Dictionary<string, SerLimit>> Limits { get; set; }

        /// <summary>
        /// The field limits of one item type; null when the header has none for it.
        /// </summary>
        public Dictionary<string, SerLimit> GetLimits(string type)
        {
            return Limits != null && Limits.TryGetValue(type, out var limits) ? limits : null;
        }
    }
}
