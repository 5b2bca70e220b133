/*
 * Names a data source by id, with optional speed and time, mapped to snake_case JSON keys by
 * Newtonsoft attributes.
 */
using System;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerLoadDataSourceRequest
    {
        [JsonProperty("data_source_id")]
        public string DataSourceId { get; set; }

        [JsonProperty("speed")]
        public double? Speed { get; set; }

        [JsonProperty("time")]
        public DateTime? Time { get; set; }
    }
}
