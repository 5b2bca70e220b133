/*
 * Smart compression settings: a level plus ten nullable dynamic GOP values, one for each ordinal
 * from primary to denary. Only primary, secondary and tertiary have read-only minimum and maximum
 * bounds; the other seven have none here.
 */
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigSmartCompression : IModifiableResource
    {
        int? DenaryDynamicGop { get; set; }

        SmartCompressionLevel Level { get; set; }

        int? NonaryDynamicGop { get; set; }

        int? OctonaryDynamicGop { get; set; }

        int? PrimaryDynamicGop { get; set; }

        int? QuaternaryDynamicGop { get; set; }

        int? QuintaryDynamicGop { get; set; }

        int? SecondaryDynamicGop { get; set; }

        int? SenaryDynamicGop { get; set; }

        int? SeptenaryDynamicGop { get; set; }

        int? TertiaryDynamicGop { get; set; }

        int? MinPrimaryDynamicGop { get; }

        int? MaxPrimaryDynamicGop { get; }

        int? MinSecondaryDynamicGop { get; }

        int? MaxSecondaryDynamicGop { get; }

        int? MinTertiaryDynamicGop { get; }

        int? MaxTertiaryDynamicGop { get; }
    }
}
