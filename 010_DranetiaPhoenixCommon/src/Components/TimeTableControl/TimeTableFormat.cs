/*
 * Clock format a time table uses: 24-hour or 12-hour.
 */
namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    public enum TimeTableFormat
    {
        HOUR_24,
        HOUR_12
    }
}
