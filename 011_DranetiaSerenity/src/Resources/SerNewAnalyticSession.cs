/*
 * Request body for starting an analytic session, naming the device, data source and encoding to
 * analyse, plus an id and a source URI.
 */
using System;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerNewAnalyticSession : SerResourceBase, ISerNewAnalyticSession
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SerNewAnalyticSession"/> class.
        /// </summary>
        public SerNewAnalyticSession()
        {
            Type = "NewAnalyticSession";
        }

        [JsonProperty(PropertyName = "data_encoding_id")]
        public string DataEncodingId { get; set; }
        [JsonProperty(PropertyName = "data_source_id")]
        public string DataSourceId { get; set; }
        [JsonProperty(PropertyName = "device_id")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Json.NET writes the Uri as its string form; a null Uri is written as null.
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        public Uri Source { get; set; }
    }
}
