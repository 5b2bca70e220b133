/*
 * Collection of relay outputs read from the "relay_outputs" key.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    internal class SerRelayOutputs: SerCollectionBase<SerRelayOutput>, ISerRelayOutputs
    {
        [JsonProperty(PropertyName = "relay_outputs")]
        public override List<SerRelayOutput> Items { get; set; }

        /// <summary>
        /// A missing Items gives an empty list, and each read returns a new interface-typed copy.
        /// </summary>
        public IList<ISerRelayOutput> Relays => (Items ?? new List<SerRelayOutput>()).Cast<ISerRelayOutput>().ToList();
    }
}
