/*
 * Collection of drivers read from a JSON "drivers" array; Drivers returns a new interface-typed
 * list on each read, empty when Items is null.
 */
namespace Dranetia.Serenity.Resources
{
    using Dranetia.Serenity.Interfaces;

    using System.Collections.Generic;
    using System.Linq;

    using Enums;

    using Newtonsoft.Json;

    internal class SerDrivers : SerCollectionBase<SerDriver>, ISerDrivers
    {
        [JsonProperty(PropertyName = "drivers")]
        public override List<SerDriver> Items { get; set; }

        public IList<ISerDriver> Drivers => (Items ?? new List<SerDriver>()).Cast<ISerDriver>().ToList();
    }
}
