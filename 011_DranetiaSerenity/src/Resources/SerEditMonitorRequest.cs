/*
 * Edit body for a monitor with a name, an optional number and a cell layout. The properties are
 * internal but are still serialized because they carry JsonProperty.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Resources
{
    internal class SerEditMonitorRequest : SerResourceBase
    {
        [JsonProperty("name")]
        internal string Name { get; set; }
        [JsonProperty("number")]
        internal int? Number { get; set; }
        [JsonProperty("layout")]
        internal CellLayout Layout { get; set; }
    }
}
