/*
 * Event data for a PTZ event, holding only the event time that the constructor sets.
 */
using System;

namespace Dranetia.Serenity.Interfaces
{
    public class PtzEventArgs : EventArgs
    {
        public DateTime EventTime { get; private set; }

        public PtzEventArgs(DateTime eventTime)
        {
            EventTime = eventTime;
        }
    }
}
