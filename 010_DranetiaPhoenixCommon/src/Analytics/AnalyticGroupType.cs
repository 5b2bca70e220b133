/*
 * Analytic groups: person or vehicle, each with in-zone, wrong-way and counter analytics.
 */
namespace Dranetia.Phoenix.Common.Analytics
{
    public enum AnalyticGroupType
    {
        PersonInZone,

        VehicleInZone,

        PersonWrongWay,

        VehicleWrongWay,

        PersonCounter,

        VehicleCounter,
    }
}
