/*
 * Describes one alert tied to a plate, a list item and a camera, with its kind given by the nested
 * AlarmType; the properties are plain JSON-mapped values with no behavior.
 */
using System;
using Newtonsoft.Json;

namespace DalriMex.Services.PelrarixApiMgr.Models
{
    public class AlertModel
    {

        /// <summary>
        /// Member order fixes the integer values, Blacklist 0 through ADR 5, so inserting or
        /// reordering members changes any numeric form.
        /// </summary>
        public enum AlarmType
        {
            [JsonProperty("blacklist")]
            Blacklist,
            [JsonProperty("speed")]
            Speed,
            [JsonProperty("prowling")]
            Prowling,
            [JsonProperty("kamikaze")]
            Kamikaze,
            [JsonProperty("timer")]
            Timer,
            [JsonProperty("adr")]
            ADR
        }
        [JsonProperty("plateId")]
        public int PlateId { get; set; }
        [JsonProperty("itemId")]
        public int ItemId { get; set; }
        [JsonProperty("plateNumber")]
        public String PlateNumber { get; set; }
        [JsonProperty("description")]
        public String Description { get; set; }
        [JsonProperty("cameraId")]
        public int CameraId { get; set; }
        [JsonProperty("type")]
        public AlarmType Type { get; set; }


    }
}
