/*
 * Views a date-time panel can show: calendar or clock, separately for start and end in a range,
 * and the horizontal range layout.
 */
namespace Dranetia.Phoenix.Common.Components
{
    public enum DranetiaDateTimePanelViewState
    {
        CALENDAR,
        CLOCK
    }

    public enum DranetiaDateTimeRangePanelViewState
    {
        START_CALENDAR,
        START_CLOCK,
        END_CALENDAR,
        END_CLOCK
    }

    public enum DranetiaDateTimeRangePickerLayoutType
    {
        Horizontal,
    }
}
