/*
 * Ruler zoom steps declared from five seconds up to a year; declaration order makes the underlying
 * values rise from the finest step (0) to Year (13).
 */
namespace Dranetia.Phoenix.UI.Playback.Scrubber.View
{
    public enum RulerZoomLevel
    {
        FiveSecond,
        ThirtySecond,
        Minute,
        ThreeMinute,
        FiveMinute,
        TenMinute,
        FifteenMinute,
        ThirtyMinute,
        Hour,        
        SixHour,
        Day,
        Week,
        Month,        
        Year
    }
}
