/*
 * Describes one camera as JSON: its name, reader and zone links, a kind from CameraTypes, an
 * expected travel direction from Directions, grace hours and hardware details such as serial
 * number, brand and model. All are plain auto-properties with Newtonsoft key names and no
 * validation.
 */
using System;
using Newtonsoft.Json;

namespace DalriMex.Services.PelrarixApiMgr.Models
{
    public class PelrarixCameraModel
    {
        /// <summary>
        /// By declaration order Reader is 0 and Environment is 1, which are the values used in the
        /// integer form.
        /// </summary>
        public enum CameraTypes
        {
            [JsonProperty("reader")]
            Reader,
            [JsonProperty("environment")]
            Environment
        }
        /// <summary>
        /// Unknown comes first and so is 0, the value ExpectedDirection keeps when nothing sets it.
        /// </summary>
        public enum Directions
        {
            [JsonProperty("unknown")]
            Unknown,
            [JsonProperty("gettingCloser")]
            GettingCloser,
            [JsonProperty("gettingFarther")]
            GettingFarther
        }



        [JsonProperty("name")]
        public String Name { get; set; }
        [JsonProperty("plateReaderId")]
        public int PlateReaderId { get; set; }
        [JsonProperty("type")]
        public CameraTypes Type { get; set; }
        [JsonProperty("zoneId")]
        public int ZoneId { get; set; }
        [JsonProperty("address")]
        public String Address { get; set; }
        [JsonProperty("reportType")]
        public String ReportType { get; set; }
        [JsonProperty("expectedDirection")]
        public Directions ExpectedDirection { get; set; }
        [JsonProperty("graceHours")]
        public int GraceHours { get; set; }
        [JsonProperty("roiId")]
        public int RoiId { get; set; }
        [JsonProperty("serialNumber")]
        public String SerialNumber { get; set; }
        [JsonProperty("brand")]
        public String Brand { get; set; }
        [JsonProperty("model")]
        public String Model { get; set; }
        [JsonProperty("remarks")]
        public String Remarks { get; set; }
        [JsonProperty("onError")]
        public Boolean OnError { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
