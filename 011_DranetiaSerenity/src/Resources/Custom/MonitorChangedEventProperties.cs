/*
 * JSON shapes for a monitor change: a monitor id plus SerMonitorModifications under mod_original
 * and mod_changes, and the Key constants repeat those names. Each modification carries a layout,
 * number, name and maximized cell, and the two nullable ints stay null when the JSON omits them.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerMonitorModifiedProperties
    {
        public const string MonitorIdKey = "monitor_id";
        public const string ModOriginalKey = "mod_original";
        public const string ModChangesKey = "mod_changes";

        [JsonProperty(PropertyName = "monitor_id")]
        public string MonitorId { get; set; }

        [JsonProperty(PropertyName = "mod_original")]
        public SerMonitorModifications ModOriginal { get; set; }

        [JsonProperty(PropertyName = "mod_changes")]
        public SerMonitorModifications ModChanges { get; set; }
    }

    public class SerMonitorModifications
    {
        [JsonProperty(PropertyName = "layout")]
        public string Layout { get; set; }

        [JsonProperty(PropertyName = "number")]
        public int? Number { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "maximized_cell")]
        public int? MaximizedCell { get; set; }        
    }

}
