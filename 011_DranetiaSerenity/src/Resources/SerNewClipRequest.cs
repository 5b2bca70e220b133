/*
 * Builds a request body for a new clip from one data source and one data storage over a time
 * range, serialized with snake_case JSON keys.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System;

namespace Dranetia.Serenity.Resources
{
    public class SerNewClipRequest : SerResourceBase, ISerNewClipRequest
    {
        // Helper constructor for generating clip request resource for passing directly to create resourcess function
        internal SerNewClipRequest(string dataSourceID, string dataStorageID, DateTime startTime, DateTime endTime)
        {
            DataSourceID = dataSourceID;
            DataStorageID = dataStorageID;
            // Both DateTimes are turned into strings here with ToSerenityUTCString, so the JSON
            // carries that preformatted text rather than letting the serializer format a DateTime.
            StartTime = startTime.ToSerenityUTCString();
            EndTime = endTime.ToSerenityUTCString();
            Type = "NewClip";
        }


        /// <summary>
        /// Setters are private, so the values stay fixed once the internal constructor has built
        /// the request.
        /// </summary>
        [JsonProperty(PropertyName = "data_source_id")]
        public string DataSourceID { get; private set; }

        [JsonProperty(PropertyName = "data_storage_id")]
        public string DataStorageID { get; private set; }

        [JsonProperty(PropertyName = "start_time")]
        public string StartTime { get; private set; }

        [JsonProperty(PropertyName = "end_time")]
        public string EndTime { get; private set; }
    }
}
