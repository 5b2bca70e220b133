/*
 * Tests the extension methods that map a ServerConnectionBandwidth to a Quality, tell low
 * bandwidths apart, and pick the lower of two VideoQuality values. The assembly attribute makes
 * xUnit run this assembly's test classes one after another instead of in parallel.
 */
using Dranetia.Phoenix.DataTypes.Enum;
using Dranetia.Phoenix.DataTypes.Extensions;
using Dranetia.Phoenix.DataTypes.Video;
using Dranetia.Phoenix.Services.Video;
using Xunit;

// One test class at a time: Mono 6.8 on arm64 now and then fails when several threads first load the same assemblies at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dranetia.Phoenix.DataTypes.Tests
{
    public class BandwidthQualityTests
    {
        [Theory]
        [InlineData(ServerConnectionBandwidth.OneMbps, Quality.Low)]
        [InlineData(ServerConnectionBandwidth.FiveMbps, Quality.Medium)]
        [InlineData(ServerConnectionBandwidth.TenMbps, Quality.High)]
        [InlineData((ServerConnectionBandwidth)99, Quality.Low)]
        public void BandwidthGivesQuality(ServerConnectionBandwidth bandwidth, Quality expected)
        {
            Assert.Equal(expected, bandwidth.ConvertBandwidthToQuality());
        }

        [Fact]
        public void LowBandwidthEndsAtFiftyMbps()
        {
            // FiftyMbps still counts as low and OneHundredMbps does not, which places the limit
            // between the two.
            Assert.True(ServerConnectionBandwidth.FiftyMbps.IsLowBandwidth());
            Assert.False(ServerConnectionBandwidth.OneHundredMbps.IsLowBandwidth());
        }

        [Fact]
        public void LowestOfTwoQualitiesIsTheLowerOne()
        {
            Assert.Equal(VideoQuality.SIFStream, VideoQuality.HighQuality.Lowest(VideoQuality.SIFStream));
        }

        [Fact]
        public void TertiaryStreamIsLowerThanTheSecondaryStream()
        {
            // Both call orders are checked so the result does not depend on which value Lowest is
            // called on.
            Assert.Equal(VideoQuality.TertiaryStream, VideoQuality.TertiaryStream.Lowest(VideoQuality.SecondaryStream));
            Assert.Equal(VideoQuality.TertiaryStream, VideoQuality.SecondaryStream.Lowest(VideoQuality.TertiaryStream));
        }
    }
}
