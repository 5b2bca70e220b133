/*
 * Holds a time of day as separate hour, minute and second fields, converts to and from TimeSpan,
 * and prints as two-digit hh:mm:ss.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Resources.Custom;
using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A time of day specifier. 
    /// </summary>
    [JsonConverter(typeof(SerTimeOfDayConverter))]
    public class SerTimeOfDay
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }


        public SerTimeOfDay()
        {
        }

        public SerTimeOfDay(SerTimeOfDay other)
        {
            // A null source leaves all three fields at zero.
            if (other == null)
            {
                return;
            }

            this.Hour = other.Hour;
            this.Minute = other.Minute;
            this.Second = other.Second;
        }

        /// <summary>
        /// Days and fractions are dropped: 1.02:03:04.5 becomes 02:03:04.
        /// </summary>
        public SerTimeOfDay(TimeSpan ts)
        {
            Hour = ts.Hours;
            Minute = ts.Minutes;
            Second = ts.Seconds;
        }


        public TimeSpan GetTimespan()
        {
            return new TimeSpan(Hour, Minute, Second);
        }

        public static explicit operator TimeSpan(SerTimeOfDay timeOfDay)
        {
            // A null time of day converts to TimeSpan.Zero.
            return timeOfDay?.GetTimespan() ?? default(TimeSpan);
        }

        public override string ToString()
        {
            // Pads each field to two digits, so 7, 5, 3 prints as 07:05:03.
            return $"{Hour.ToString("00")}:{Minute.ToString("00")}:{Second.ToString("00")}";
        }
    }
}
