/*
 * Holds the data source embedded in a bookmark response under its rel key.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerBookmarkEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/data_source")]
        public SerDataSource DataSource { get; set; }
    }
}
