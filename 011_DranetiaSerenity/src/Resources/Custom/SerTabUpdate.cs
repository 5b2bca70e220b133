/*
 * Carries one tab update as a JSON message whose keys are snake_case, mapped with Newtonsoft.Json
 * attributes. The constructor fills in the common header with the TabUpdate data type and a fixed
 * version string. Callers set only the tab payload, the sequence number and the originator fields
 * before the message is serialized.
 */
using Newtonsoft.Json;
using System;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerTabUpdate : ISerTabUpdate
    {
        public SerTabUpdate()
        {
            // Assigning a different CommonHeader after construction discards this data type and
            // version.
            CommonHeader = new SerCommonHeader
            {
                DataType = DataType.TabUpdate,
                Version = "1.0.0.0"
            };
        }
        [JsonProperty("tab_id")]
        public Guid TabId { get; set; }

        [JsonProperty("originator_tab_instance_id")]
        public Guid OriginatorTabInstanceId { get; set; }

        [JsonProperty("sequence_number")]
        public long SequenceNumber { get; set; }

        [JsonProperty("tab")]
        public ISerTab Tab { get; set; }

        [JsonProperty("cell_grid_definition")]
        public ISerCellGridDefinition CellGridDefinition { get; set; }

        [JsonProperty("common_header")]
        public ISerCommonHeader CommonHeader { get; set; }

        [JsonProperty("originators_name")]
        public string OriginatorsName { get; set; }
    }
}
