using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditMonitorCellRequest
    {
        // Backand expects the keyword null, not an empty string to clear out a value
        [JsonProperty("data_source_id")]
        public string DataSourceId { get; set; }
    }
}
