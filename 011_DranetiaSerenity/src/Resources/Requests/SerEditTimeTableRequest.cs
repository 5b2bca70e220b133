/*
 * Builds a time table edit body from a SerTimeTable by copying its name, its start and end dates
 * as strings, and its list of weekly ranges.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditTimeTableRequest
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "start_date")]
        public string StartDate { get; set; }

        [JsonProperty(PropertyName = "end_date")]
        public string EndDate { get; set; }

        /// <summary>
        /// Typed as an interface list, so the serializer writes each range by its runtime type.
        /// </summary>
        [JsonProperty(PropertyName = "weekly_time_ranges")]
        public IList<ISerTimeRange> WeeklyTimeRanges { get; set; }

        public SerEditTimeTableRequest(SerTimeTable timeTable)
        {
            Name = timeTable.Name;
            StartDate = timeTable.StartDate;
            EndDate = timeTable.EndDate;
            WeeklyTimeRanges = timeTable.WeeklyTimeRanges;
        }
    }
}
