/*
 * Builds a monitor wall edit body from a SerMonitorWall by copying its name and its positions
 * list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditMonitorWallRequest
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "positions")]
        public IList<ISerMonitorPosition> Positions { get; set; }

        /// <summary>
        /// The constructor does not set this, so it serializes as 0 unless assigned afterwards.
        /// </summary>
        [JsonProperty(PropertyName = "selected_monitor")]
        public int SelectedMonitor { get; set; }

        public SerEditMonitorWallRequest(SerMonitorWall MonitorWall)
        {
            Name = MonitorWall.Name;
            Positions = MonitorWall.Positions;
        }
    }
}
