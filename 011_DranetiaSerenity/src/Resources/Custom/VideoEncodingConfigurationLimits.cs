/*
 * Holds encoding limits read from JSON, one SerLimit per setting, and derives typed values from
 * them. Each CanConfigure flag checks only that the needed Min/Max or Options are present. The
 * typed getters also need SerLimit.Type to equal one specific string (Limit.Integer, Limit.Float,
 * Limit.String or Limit.Object) and otherwise return null or an empty list. List getters build a
 * new list on every read.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces.Custom;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class VideoEncodingConfigurationLimits : IVideoEncodingConfigurationOption
    {
        #region Member Properties
        [JsonProperty(PropertyName = "framerate")]
        public SerLimit FrameRate { get; set; }

        [JsonProperty(PropertyName = "profile")]
        public SerLimit Profile { get; set; }

        [JsonProperty(PropertyName = "gop")]
        public SerLimit GOP { get; set; }

        [JsonProperty(PropertyName = "bitrate")]
        public SerLimit Bitrate { get; set; }

        [JsonProperty(PropertyName = "resolution")]
        public SerLimit Resolution { get; set; }

        [JsonProperty(PropertyName = "rate_control")]
        public SerLimit RateControl { get; set; }
        #endregion Member Properties

        #region Derived properties
        /// <summary>
        /// Checks only that both bounds exist and ignores Type, so a Limit.Float bitrate makes this
        /// true while MinBitrate and MaxBitrate stay null.
        /// </summary>
        [JsonIgnore]
        public bool CanConfigureBitrate => Bitrate != null && Bitrate.Max != null && Bitrate.Min != null;

        [JsonIgnore]
        public int? MinBitrate
        {
            get
            {
                // Yields a value only for Limit.Integer limits; Convert.ToInt32 then converts from
                // whatever type Min was read as.
                if (Bitrate?.Min != null && string.Equals("Limit.Integer", Bitrate.Type))
                {
                    return Convert.ToInt32(Bitrate.Min);
                }

                return null;
            }
        }

        [JsonIgnore]
        public int? MaxBitrate
        {
            get
            {
                if (Bitrate?.Max != null && string.Equals("Limit.Integer", Bitrate.Type))
                {
                    return Convert.ToInt32(Bitrate.Max);
                }

                return null;
            }
        }

        /// <summary>
        /// True whenever options exist, even when FramerateOptions is empty because Type is not
        /// Limit.Float.
        /// </summary>
        [JsonIgnore]
        public bool CanConfigureFramerate => FrameRate != null && FrameRate.Options != null;

        [JsonIgnore]
        public List<float> FramerateOptions
        {
            get
            {
                List<float> options = new List<float>();

                if (FrameRate?.Options != null && string.Equals("Limit.Float", FrameRate.Type))
                {
                    // Converts each option with Convert.ToSingle, so options 30, 15 and 7.5 become
                    // 30f, 15f and 7.5f.
                    options.AddRange(FrameRate.Options.Select((f) => Convert.ToSingle(f)));
                }

                return options;
            }
        }

        /// <summary>
        /// Follows the same pattern as bitrate: MinGop and MaxGop can still be null when Type is
        /// not Limit.Integer.
        /// </summary>
        [JsonIgnore]
        public bool CanConfigureGop => GOP != null && GOP.Max != null && GOP.Min != null;

        [JsonIgnore]
        public int? MinGop
        {
            get
            {
                if (GOP?.Min != null && string.Equals("Limit.Integer", GOP.Type))
                {
                    return Convert.ToInt32(GOP.Min);
                }

                return null;
            }
        }

        [JsonIgnore]
        public int? MaxGop
        {
            get
            {
                if (GOP?.Max != null && string.Equals("Limit.Integer", GOP.Type))
                {
                    return Convert.ToInt32(GOP.Max);
                }

                return null;
            }
        }

        [JsonIgnore]
        public bool CanConfigureProfile => Profile != null && Profile.Options != null;

        [JsonIgnore]
        public List<EncoderProfile> ProfileOptions
        {
            get
            {
                List<EncoderProfile> options = new List<EncoderProfile>();

                if (Profile?.Options != null && string.Equals("Limit.String", Profile.Type))
                {
                    foreach (var item in Profile.Options)
                    {
                        // Wraps the option in quotes so it parses as a JSON string, which lets
                        // Json.NET's enum handling for EncoderProfile pick the member; an option x
                        // is parsed from the text "x".
                        EncoderProfile profile = JsonConvert.DeserializeObject<EncoderProfile>($"\"{item}\"");
                        options.Add(profile);
                    }
                }

                return options;
            }
        }

        [JsonIgnore]
        public bool CanConfigureResolution => Resolution != null && Resolution.Options != null;

        [JsonIgnore]
        public List<SerResolution> ResolutionOptions
        {
            get
            {
                List<SerResolution> options = new List<SerResolution>();

                if (Resolution?.Options != null && string.Equals("Limit.Object", Resolution.Type))
                {
                    foreach (var item in Resolution.Options)
                    {
                        // Each option's ToString() text must itself be JSON object text describing
                        // a SerResolution.
                        SerResolution resolution = JsonConvert.DeserializeObject<SerResolution>(item.ToString());
                        options.Add(resolution);
                    }
                }

                return options;
            }
        }

        public bool CanConfigureRateControl => RateControl != null && RateControl.Options != null;

        public List<string> RateControlOptions
        {
            get
            {
                List<string> options = new List<string>();

                if (RateControl?.Options != null && string.Equals("Limit.String", RateControl.Type))
                {
                    // Options are kept as their ToString() text, and a RateControl limit of any
                    // other Type gives an empty list.
                    options.AddRange(RateControl.Options.Select((o) => o.ToString()));
                }

                return options;
            }
        }
        #endregion Derived properties
    }
}
