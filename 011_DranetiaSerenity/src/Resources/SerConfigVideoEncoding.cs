/*
 * Holds one video encoding entry of a data source configuration, read from and written to JSON
 * through Newtonsoft.Json with each property bound to a snake_case key. The nullable numeric
 * fields stay null when their key is absent. For edits, the GetEditResource override gives the
 * ModifiableResource base a separate SerEditConfigVideoEncoding filled from this object's current
 * values, not this object itself.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Primitives;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
	internal class SerConfigVideoEncoding : ModifiableResource, ISerConfigVideoEncoding, IModifiableResource
    {
        public SerConfigVideoEncoding()
        {
            // Sets the inherited resource type tag, so a newly built object already names its kind
            // without any caller setting it.
            Type = "DataSource.Config.VideoEncoding";
        }

        [JsonProperty(PropertyName = "bitrate")]
        public int? Bitrate { get; set; }

        [JsonProperty(PropertyName = "configuration_options")]
        public Dictionary<StreamFormat, IVideoEncodingConfigurationOption> ConfigurationOptions { get; set; }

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
        public string Name { get; set; }

        [JsonProperty(PropertyName = "profile")]
        public EncoderProfile? Profile { get; set; }

        [JsonProperty(PropertyName = "resolution")]
        public SerResolution Resolution { get; set; }

        [JsonProperty(PropertyName = "rate_control")]
        public string RateControl { get; set; }

        [JsonProperty(PropertyName = "stream")]
        public VideoStreamSourceType Stream { get; set; }

        #region Custom SerenityResource Method Overrides

        /// <summary>
        /// Copies ten fields by plain assignment; ConfigurationOptions and Stream are not carried
        /// over, so changes to them on this object never reach the edit resource.
        /// </summary>
        protected override object GetEditResource()
        {
            var result = new SerEditConfigVideoEncoding();

            result.Bitrate = Bitrate;
            result.Format = Format;
            result.Framerate = Framerate;
            result.Gop = Gop;
            result.MulticastIP = MulticastIP;
            result.MulticastPort = MulticastPort;
            result.Name = Name;
            result.Profile = Profile;
            result.Resolution = Resolution;
            result.RateControl = RateControl;

            return result;
        }

        #endregion

    }
}
