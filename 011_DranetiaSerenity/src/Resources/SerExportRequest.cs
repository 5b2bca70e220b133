/*
 * Body posted to a member's exports link to start an export. The constructor converts the UTC
 * range to the Serenity string format and the ExportType to its content string, so the JSON
 * carries plain strings. SerMember.CreateExport builds and sends it.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using System;

namespace Dranetia.Serenity.Resources
{
    internal class SerExportRequest : SerResourceBase
    {
        public SerExportRequest(ISerenityClient client, string dataSourceId, DateTime startTimeUtc, DateTime endTimeUtc, string comment, ExportType format)
        {
            Client = client;

            DataSourceId = dataSourceId;
            StartTime = startTimeUtc.ToSerenityUTCString();
            EndTime = endTimeUtc.ToSerenityUTCString();
            Comment = comment;
            Format = format.ToContentString();
        }

        [JsonProperty(PropertyName = "data_source_id")]
        public string DataSourceId { get; set; }

        [JsonProperty(PropertyName = "start_time")]
        public string StartTime { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public string EndTime { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        [JsonProperty(PropertyName = "format")]
        public string Format { get; set; }
    }
}
