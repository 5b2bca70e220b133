using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Json.NET reads and writes every implementation of this interface through
    /// VideoEncodingConfigurationLimitsConverter, so the JSON shape is whatever that converter
    /// produces. Each CanConfigure flag sits beside its own limits: Min/Max pairs are nullable, so
    /// a bound may be absent, and option lists give the discrete values a stream accepts. Renaming
    /// a member here means the converter must change too.
    /// </summary>
    [JsonConverter(typeof(VideoEncodingConfigurationLimitsConverter))]
    public interface IVideoEncodingConfigurationOption
    {
        /// <summary>
        /// Get the flag if the stream bitrate can be set on this stream.
        /// </summary>

        bool CanConfigureBitrate { get; }

        /// <summary>
        /// Gets the minimum bitrate value for this configuration.
        /// </summary>
        int? MinBitrate { get; }

        /// <summary>
        /// Gets the maximum bitrate value for this configuration.
        /// </summary>
        int? MaxBitrate { get; }

        /// <summary>
        /// Get the flag if the stream framerate can be set on this stream.
        /// </summary>
        bool CanConfigureFramerate { get; }

        /// <summary>
        /// Gets the allowed framerate values for this stream.
        /// </summary>
        List<float> FramerateOptions { get; }

        /// <summary>
        /// Get the flag if the stream gop can be set for this stream.
        /// </summary>
        bool CanConfigureGop { get; }

        /// <summary>
        /// Gets the minimum gop value for this configuration.
        /// </summary>
        int? MinGop { get; }

        /// <summary>
        /// Gets the maximum gop value for this configuration.
        /// </summary>
        int? MaxGop { get; }

        /// <summary>
        /// Gets the flag if the stream profile can be set for this stream.
        /// </summary>
        bool CanConfigureProfile { get; }

        /// <summary>
        /// Gets the stream profile options for this stream.
        /// </summary>
        List<EncoderProfile> ProfileOptions { get; }
        
        /// <summary>
        /// Gets the flag if the stream resolution can be set for this stream.
        /// </summary>
        bool CanConfigureResolution { get; }

        /// <summary>
        /// Gets the resolution options for this stream.
        /// </summary>
        List<SerResolution> ResolutionOptions { get; }

        
        /// <summary>
        /// Gets the flag if the stream rate control can be set for this stream.
        /// </summary>
        bool CanConfigureRateControl { get; }

        /// <summary>
        /// Gets the rate control options for this stream.
        /// </summary>
        List<string> RateControlOptions { get; }
    }
}
