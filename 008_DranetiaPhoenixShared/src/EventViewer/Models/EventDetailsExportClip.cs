/*
 * Describes one exported clip read from JSON: the source name, start and end times under
 * snake_case keys, and a length computed after parsing.
 */
using System;
using Newtonsoft.Json;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventDetailsExportClip
    {
        [JsonProperty(PropertyName = "data_source_name")]
        public string DataSourceName { get; set; }

        [JsonProperty(PropertyName = "start_time")]
        public DateTime ClipStartTime { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public DateTime ClipEndTime { get; set; }

        public TimeSpan ClipLength { get; set; }
    }
}
