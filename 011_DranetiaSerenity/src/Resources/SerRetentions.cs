using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A Serenity retention.
    /// </summary>
    class SerRetentions : SerCollectionBase<SerRetention>
    {
        /// <summary>
        /// A list of retention periods.
        /// </summary>
        [JsonProperty(PropertyName = "retentions")]
        public override List<SerRetention> Items { get; set; }
    }
}
