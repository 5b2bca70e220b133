/*
 * Motion settings whose mode and sensitivity may be unset, with read-only minimum and maximum
 * sensitivity. IsMotionModeAvailable lets callers test a mode before assigning it.
 */
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigMotion : IModifiableResource
    {
        MotionMode? Mode { get; set; }

        int? Sensitivity { get; set; }

        int? MaxSensitivity { get; }

        int? MinSensitivity { get; }

        bool IsMotionModeAvailable(MotionMode mode);
    }
}
