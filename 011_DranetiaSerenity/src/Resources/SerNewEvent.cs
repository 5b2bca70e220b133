/*
 * Request body that reports a new event, naming its source device or user and the time it
 * happened.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    public class SerNewEvent : SerResourceBase, ISerNewEvent
    {
        public SerNewEvent()
        {
            Type = "NewEvent";
        }

        /// <summary>
        /// Virtual, so a subclass can supply its own situation type.
        /// </summary>
        [JsonProperty(PropertyName = "situation_type")]
        public virtual string SituationType { get; set; }

        [JsonProperty(PropertyName = "source_device_id")]
        public string SourceDeviceID { get; set; }

        [JsonProperty(PropertyName = "source_user_name")]
        public string SourceUserName { get; set; }

        /// <summary>
        /// Kept as a DateTime and formatted by Json.NET, unlike SerNewClipRequest, which preformats
        /// its times as strings.
        /// </summary>
        [JsonProperty(PropertyName = "time")]
        public DateTime Time { get; set; }
    }
}
