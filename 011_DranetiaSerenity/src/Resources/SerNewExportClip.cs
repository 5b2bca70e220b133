/*
 * Describes one clip to export: the data source it comes from, its start and end times, and the
 * encoding to use.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    public class SerNewExportClip : SerResourceBase, ISerNewExportClip
    {
        public SerNewExportClip()
        {
            Type = "NewExportClip";
        }

        [JsonProperty(PropertyName = "data_source_id")]
        public string Data_Source_ID { get; set; }

        /// <summary>
        /// Start and end stay as DateTime values for the serializer to format, unlike
        /// SerNewClipRequest, which converts them to strings itself.
        /// </summary>
        [JsonProperty(PropertyName = "start_time")]
        public DateTime Start_Time { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public DateTime End_Time { get; set; }

        [JsonProperty(PropertyName = "data_encoding_id")]
        public string DataEncodingID { get; set; }

    }
}
