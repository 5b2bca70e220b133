using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Primitives;
using Dranetia.Serenity.Utils;
using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A single time range.
    /// </summary>
    internal class SerTimeRange : SerResourceBase, ISerTimeRange
    {
        /// <summary>
        /// Last second of the day, 23:59:59; 24 x 3600 - 1 = 86399.
        /// </summary>
        public const int MAX_TIME_END_RANGE_IN_SECONDS = 86399; // seconds. Selecting end time range from time picker UI value should be 59:59:59 instead of 0:0:0

        public SerTimeRange()
        {
        }

        public SerTimeRange(SerDayOfWeek day, SerTimeOfDay from, SerTimeOfDay to)
        {
            Day = day;
            From = from;
            To = to;
        }

     
        public SerTimeRange(DayOfWeek day, TimeSpan from, TimeSpan to)
        {
            Day = day.ToSerDayOfWeek();
            From = new SerTimeOfDay(from);
            To = new SerTimeOfDay(to);
        }

        /// <summary>
        /// The day of the week that this range applies to
        /// </summary>
        [JsonProperty(PropertyName = "day")]
        public SerDayOfWeek Day { get; set; }

        /// <summary>
        /// The time of day that the time range begins
        /// </summary>
        [JsonProperty(PropertyName = "from")]
        public SerTimeOfDay From { get; set; }

        /// <summary>
        /// The time of day that the time range ends.
        /// </summary>
        [JsonProperty(PropertyName = "to")]
        public SerTimeOfDay To
        {
            get => _to;
            // Every assignment, including from JSON, goes through the end-time rule below.
            set => _to = SetTimeEndRange(value);
        }

        private SerTimeOfDay _to;

        private SerTimeOfDay SetTimeEndRange(SerTimeOfDay serTimeOfDay)
        {
            // An end of 00:00:00 is read as end of day and stored as 23:59:59; a null value throws
            // here.
            if (serTimeOfDay.Hour == 0 && serTimeOfDay.Minute == 0 && serTimeOfDay.Second == 0)
            {
                return new SerTimeOfDay(TimeSpan.FromSeconds(MAX_TIME_END_RANGE_IN_SECONDS));
            }
            return serTimeOfDay;
        }
    }
}
