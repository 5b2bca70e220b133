/*
 * Thermal configuration with an enable flag, the lower and upper bounds of a normal range, and an
 * integer timeout.
 */
namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigThermalEtd : IModifiableResource
    {
        bool Enabled { get; set; }

        double NormalRangeLowerBound { get; set; }

        double NormalRangeUpperBound { get; set; }

        int Timeout { get; set; }
    }
}
