/*
 * Holds one aforo record as exchanged in JSON: entrance and exit camera id lists, a count with its
 * maximum, a reset time and time-in-zone settings. Newtonsoft maps each property to the key named
 * in its attribute, and no logic or checks run here.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DalriMex.Services.PelrarixApiMgr.Models
{
    public class AforoModel
    {
        [JsonProperty("name")]
        public String Name { get; set; }
        /// <summary>
        /// This stays null when the key is missing from the JSON, so check it before iterating.
        /// </summary>
        [JsonProperty("entranceCameraIds")]
        public List<int> EntranceCameraIds { get; set; }
        [JsonProperty("exitCameraIds")]
        public List<int> ExitCameraIds { get; set; }
        [JsonProperty("count")]
        public int Count { get; set; }
        [JsonProperty("resetTime")]
        public String ResetTime { get; set; }
        [JsonProperty("maxCount")]
        public int MaxCount { get; set; }
        [JsonProperty("ignoreCarDirection")]
        public Boolean IgnoreCarDirection { get; set; }
        [JsonProperty("maxMinutesInZone")]
        public int MaxMinutesInZone { get; set; }
        [JsonProperty("timeInZoneAlarm")]
        public Boolean TimeInZoneAlarm { get; set; }
        [JsonProperty("crosstime")]
        public Boolean Crosstime { get; set; }
        [JsonProperty("maxSearchTime")]
        public int MaxSearchTime { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
