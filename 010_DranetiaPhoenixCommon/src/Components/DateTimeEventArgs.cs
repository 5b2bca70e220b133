using System;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Event Arguments for DateTime
    /// </summary>
    public class DateTimeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the DateTime value of this event
        /// </summary>
        public DateTime DateTime { get; private set; }

        /// <summary>
        /// Constructor taking the value to send
        /// </summary>
        /// <param name="datetime">DateTime the value to send</param>
        public DateTimeEventArgs(DateTime datetime)
        {
            // The value is fixed when the arguments are built and cannot be changed by handlers.
            DateTime = datetime;
        }
    }
}
