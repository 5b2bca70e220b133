/*
 * Slot size a time table is divided into: hours, half hours or quarter hours.
 */
namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    public enum TimeTableUnit
    {
        HOURS,
        MINUTES_30,
        MINUTES_15
    }
}
