/*
 * Maps cluster availability mode between the common model enum and the Serenity enum in both
 * directions; Normal and Preferred map to their namesakes and anything else maps to Normal.
 */
using Dranetia.Phoenix.Common.Model;
using SerenityClusterAvailabilityMode = Dranetia.Serenity.Enums.ClusterAvailabilityMode;

namespace Dranetia.Phoenix.Shared.Extensions
{
    public static class ClusterAvailabilityModeExtensions
    {
        /// <summary>
        /// The nullable return type never carries null here, since the default branch also yields
        /// Normal.
        /// </summary>
        public static SerenityClusterAvailabilityMode? ToSerenity(this ClusterAvailabilityMode clusterAvailabilityMode)
        {
            switch (clusterAvailabilityMode)
            {
                case ClusterAvailabilityMode.Normal:
                    return SerenityClusterAvailabilityMode.Normal;
                case ClusterAvailabilityMode.Preferred:
                    return SerenityClusterAvailabilityMode.Preferred;
                default:
                    return SerenityClusterAvailabilityMode.Normal;
            }
        }

        /// <summary>
        /// A null input falls to the default branch, so callers get Normal rather than an error.
        /// </summary>
        public static ClusterAvailabilityMode ToCommon(this SerenityClusterAvailabilityMode? clusterAvailabilityMode)
        {
            switch (clusterAvailabilityMode)
            {
                case SerenityClusterAvailabilityMode.Normal:
                    return ClusterAvailabilityMode.Normal;
                case SerenityClusterAvailabilityMode.Preferred:
                    return ClusterAvailabilityMode.Preferred;
                default:
                    return ClusterAvailabilityMode.Normal;
            }
        }
    }
}
