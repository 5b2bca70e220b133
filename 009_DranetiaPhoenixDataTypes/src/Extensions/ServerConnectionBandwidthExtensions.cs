/*
 * Maps server connection bandwidth values to a video Quality and decides which values count as low
 * bandwidth. ConvertBandwidthToQuality reads a fixed table and falls back to Low. IsLowBandwidth
 * uses its own switch rather than the table, so TenMbps and FiftyMbps map to High quality while
 * still being reported as low bandwidth.
 */
using System.Collections.Generic;
using Dranetia.Phoenix.DataTypes.Enum;
using Dranetia.Phoenix.Services.Video;

namespace Dranetia.Phoenix.DataTypes.Extensions
{
    public static class ServerConnectionBandwidthExtensions
    {
        /// <summary>
        /// Values missing from this table, such as ones added to the enum later, get the Low
        /// default in ConvertBandwidthToQuality.
        /// </summary>
        private static readonly Dictionary<ServerConnectionBandwidth, Quality> BANDWIDTH_TO_QUALITY_MAP = new Dictionary
            <ServerConnectionBandwidth, Quality>()
            {
                { ServerConnectionBandwidth.FiveTwelveKbps, Quality.Low },
                { ServerConnectionBandwidth.OneMbps, Quality.Low },
                { ServerConnectionBandwidth.FiveMbps, Quality.Medium },
                { ServerConnectionBandwidth.TenMbps, Quality.High },
                { ServerConnectionBandwidth.FiftyMbps, Quality.High },
                { ServerConnectionBandwidth.OneHundredMbps, Quality.High },
                { ServerConnectionBandwidth.OneGbps, Quality.High },
                { ServerConnectionBandwidth.TenGbps, Quality.High }
            };

        /// <summary>
        /// Converts a ServerConnectionBandwidth into a video quality
        /// </summary>
        /// <param name="bandwidth">A ServerConnectionBandwidth to convert to VideoQuality</param>
        /// <returns>The Video quality based on the ServerConnectionBandwidth</returns>
        public static Quality ConvertBandwidthToQuality(this ServerConnectionBandwidth bandwidth)
        {
            Quality quality;
            // TryGetValue avoids a KeyNotFoundException. For example, an integer cast to the enum
            // that matches no entry yields Quality.Low.
            if (!BANDWIDTH_TO_QUALITY_MAP.TryGetValue(bandwidth, out quality))
            {
                quality = Quality.Low;
            }
            return quality;
        }

        /// <summary>
        /// Determines if the specified bandwidth is considered low bandwidth.
        /// </summary>
        /// <param name="bandwidth">The bandwidth.</param>
        /// <returns></returns>
        public static bool IsLowBandwidth(this ServerConnectionBandwidth bandwidth)
        {
            // Every listed value up to and including FiftyMbps counts as low. OneHundredMbps,
            // OneGbps, TenGbps and any unlisted value fall to the default case and return false.
            switch (bandwidth)
            {
                case ServerConnectionBandwidth.FiveTwelveKbps:
                case ServerConnectionBandwidth.OneMbps:
                case ServerConnectionBandwidth.FiveMbps:
                case ServerConnectionBandwidth.TenMbps:
                case ServerConnectionBandwidth.FiftyMbps:
                    return true;
                default:
                    return false;
            }
        }

    }
}
