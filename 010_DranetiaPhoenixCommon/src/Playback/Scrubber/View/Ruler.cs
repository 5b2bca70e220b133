/*
 * Declares the contract a scrubber ruler view exposes for mapping between pixels and times, plus
 * enums for tick spacing, zoom steps and tick heights. Every enum here uses implicit values that
 * grow in declaration order: TickType runs from NONE at 0 to ONE_YEAR at 15, and TickHeight from
 * LARGE at 0 to TINY at 3.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    public interface IRulerView
    {
        /// <summary>
        /// Converts a pixel position on the ruler to a <see cref="DateTime"/>.
        /// </summary>
        DateTime PixelToDateTime(double pixel);
        double DateTimeToPixel(DateTime dateTime, UIElement relativeTo = null);
        double ScopeInMinutes { get; }
        bool IsReady { get; }

        Canvas RulerCanvas { get; }
    }

    public enum TickType
    {
        NONE,
        ONE_SECOND,
        FIVE_SECOND,
        TEN_SECOND,
        THIRTY_SECOND,
        ONE_MINUTE,
        FIVE_MINUTE,
        TEN_MINUTE,
        FIFTEEN_MINUTE,
        THIRTY_MINUTE,
        ONE_HOUR,
        SIX_HOUR,
        ONE_DAY,
        ONE_WEEK,
        ONE_MONTH,
        ONE_YEAR
    }

    /// <summary>
    /// RulerZoomLevel has no NONE member and adds ThreeMinute, so its values do not line up with
    /// TickType. RulerZoomLevel.Minute is 3, while TickType value 3 is TEN_SECOND.
    /// </summary>
    public enum RulerZoomLevel
    {
        Second,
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

    public enum TickHeight
    {
        LARGE,
        MEDIUM,
        SMALL,
        TINY,
    }

}
