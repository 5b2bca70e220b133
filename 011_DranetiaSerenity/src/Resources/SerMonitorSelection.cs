/*
 * Holds a monitor cell selection. Monitor, cell and owner use the JSON names shown; input mode and
 * last modified time have no attribute, so they use their property names.
 */
using System;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    internal class SerMonitorSelection : ISerMonitorSelection
    {
        [JsonProperty("monitor")]
        public int MonitorIndex { get; set; }

        [JsonProperty("cell")]
        public int CellIndex { get; set; }

        [JsonProperty("owner")]
        public string Username { get; set; }

        public MonitorCellInputMode InputMode { get; set; }

        public DateTime LastModifiedTime { get; set; }
    }
}
