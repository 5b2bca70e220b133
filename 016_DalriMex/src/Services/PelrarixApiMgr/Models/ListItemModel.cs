/*
 * Carries one plate entry of a list, with its list id, active window, notes, hit count and last
 * detection, mapped to JSON keys by Newtonsoft attributes.
 */
using Newtonsoft.Json;
using System;
using DalriMex.Utils;

namespace DalriMex.Services.PelrarixApiMgr.Models
{
    public class ListItemModel
    {
        [JsonProperty("plate")]
        public String Plate { get; set; }
        [JsonProperty("listId")]
        public int ListId { get; set; }
        /// <summary>
        /// The active window and the last detection stay raw strings; nothing here parses or
        /// compares them as dates.
        /// </summary>
        [JsonProperty("activeFrom")]
        public String ActiveFrom { get; set; }
        [JsonProperty("activeUntil")]
        public String ActiveUntil { get; set; }
        [JsonProperty("comments")]
        public String Comments { get; set; }
        [JsonProperty("description")]
        public String Description { get; set; }
        [JsonProperty("hitCount")]
        public int HitCount { get; set; }
        [JsonProperty("lastDetection")]
        public String LastDetection { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }

    }
}
