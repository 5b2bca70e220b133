using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System.Threading.Tasks;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Primitives;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A single timetable.
    /// </summary>
    internal class SerTimeTable : ModifiableResource, ISerTimeTable
    {
        /// <summary>
        /// Required for JSON deserialization.
        /// </summary>
        public SerTimeTable()
        {
        }

        /// <summary>
        /// The time table id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// The time table name 
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
 
        /// <summary>
        /// The inclusive start date for this timetable “YYYY-MM-DD” 
        /// </summary>
        [JsonProperty(PropertyName = "start_date")]
        public string StartDate { get; set; }

        /// <summary>
        /// The inclusive end date for this timetable “YYYY-MM-DD”.
        /// </summary>
        [JsonProperty(PropertyName = "end_date")]
        public string EndDate { get; set; }

        /// <summary>
        /// A list of the weekly time ranges associated with this table.
        /// </summary>
        [JsonProperty(PropertyName = "weekly_time_ranges")]
        public IList<ISerTimeRange> WeeklyTimeRanges { get; set; }


        /// <summary>
        /// Saves the resource to the system.
        /// </summary>
        /// <returns></returns>
        public override async Task<SerenityResponse> SaveAsync()
        {
            try
            {
                // Saves through a timetable-specific request built from this object.
                SerEditTimeTableRequest request = new SerEditTimeTableRequest(this);

                return await this.SaveAsyncCore(request);
            }
            catch (Exception ex)
            {
                // Exceptions come back as a failed response instead of being thrown.
                return new SerenityResponse(false, ex, null);
            }
        }

        public ISerTimeRange GetNewSerTimeRange()
        {
            return new SerTimeRange();
        }

        public ISerTimeRange GetNewSerTimeRange(System.DayOfWeek day, TimeSpan from, TimeSpan to)
        {

            // A to time of zero is stored as 23:59:59 by the time range itself.
            return new SerTimeRange(day, from, to);
        }
    }
}
