/*
 * Encoding settings for one video stream: format, resolution, bitrate, frame rate, GOP, profile,
 * rate control, name, source stream, and multicast IP and port. ConfigurationOptions maps each
 * StreamFormat to its option set, so the options for the current Format can be looked up by key.
 */
using System.Collections.Generic;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigVideoEncoding : IModifiableResource
    {
        int? Bitrate { get; set; }

        Dictionary<StreamFormat, IVideoEncodingConfigurationOption> ConfigurationOptions { get; set; }

        StreamFormat Format { get; set; }

        float? Framerate { get; set; }

        int? Gop { get; set; }

        string MulticastIP { get; set; }

        int? MulticastPort { get; set; }

        string Name { get; set; }

        EncoderProfile? Profile { get; set; }

        SerResolution Resolution { get; set; }

        string RateControl { get; set; }

        VideoStreamSourceType Stream { get; set; }
    }
}
