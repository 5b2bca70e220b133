/*
 * Holds one ruler tick: its UTC instant, its granularity type and drawn height, a pixel Left
 * filled in during drawing, and whether it falls on local midnight, which selects a wider tick and
 * date-style labels.
 */
using System;

namespace Dranetia.Phoenix.UI.Playback.Scrubber.View
{
    public class RulerTickModel
    {
        public DateTime UtcDateTime { get; private set; }
        public double? Left { get; set; }
        public TickType TickType { get; private set; }
        public TickHeight TickHeight { get; private set; }
        public bool IsMidnight { get; private set; }

        public RulerTickModel(DateTime utcDateTime, TickType tickType, TickHeight tickHeight)
        {
            this.UtcDateTime = utcDateTime;
            this.TickType = tickType;
            this.TickHeight = tickHeight;

            // Midnight is judged in local time, so a tick at UTC midnight counts only when the
            // local offset there is zero.
            this.IsMidnight = (utcDateTime.ToLocalTime().TimeOfDay.Ticks == 0);
        }

        public override string ToString()
        {
            return String.Format("LocalDateTime: {0}, TickType={1}, Left={2}, IsMidnight={3}, TickHeight={4}",
                UtcDateTime.ToLocalTime(), TickType, Left, IsMidnight, TickHeight);
        }
    }
}
