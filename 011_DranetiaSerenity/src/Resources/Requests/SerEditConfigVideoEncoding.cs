/*
 * Settable body for editing a video encoding configuration, made up mostly of nullable numeric
 * fields; only the name has logic of its own.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditConfigVideoEncoding : SerResourceBase
    {
        /// <summary>
        /// Backing field for Name, written only through the setter, which normalizes blank input.
        /// </summary>
        private string _name;

        [JsonProperty(PropertyName = "bitrate")]
        public int? Bitrate { get; set; }

        [JsonProperty(PropertyName = "format")]
        public StreamFormat Format { get; set; }

        [JsonProperty(PropertyName = "framerate")]
        public float? Framerate { get; set; }

        [JsonProperty(PropertyName = "gop")]
        public int? Gop { get; set; }

        [JsonProperty(PropertyName = "multicast_ip")]
        public string MulticastIP { get; set; }

        [JsonProperty(PropertyName = "multicast_port")]
        public int? MulticastPort { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name
        {
            get => _name;
            // Null, empty or whitespace-only names are stored as null, so "   " becomes null while
            // " cam " is kept with its spaces.
            set => _name = string.IsNullOrWhiteSpace(value) ? null : value;
        }

        [JsonProperty(PropertyName = "profile")]
        public EncoderProfile? Profile { get; set; }

        [JsonProperty(PropertyName = "resolution")]
        public SerResolution Resolution { get; set; }

        [JsonProperty(PropertyName = "rate_control")]
        public string RateControl { get; set; }
    }
}
