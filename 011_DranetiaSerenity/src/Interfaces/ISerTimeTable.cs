/*
 * A named schedule with start and end dates held as strings and a list of weekly time ranges. JSON
 * goes through SerTimeTableConverter.
 */
using Dranetia.Phoenix.Interfaces;
using Dranetia.Phoenix.Interfaces.User;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Primitives;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(SerTimeTableConverter))]
    public interface ISerTimeTable : IModifiableResource
    {

        String Id { get; }

        String Name
        {
            get;
            set;
        }

        String StartDate
        {
            get;
            set;
        }

        String EndDate
        {
            get;
            set;
        }

        IList<ISerTimeRange> WeeklyTimeRanges
        {
            get;
            set;
        }

        ISerTimeRange GetNewSerTimeRange();

        /// <summary>
        /// Takes System.DayOfWeek and TimeSpan, while ISerTimeRange exposes SerDayOfWeek and
        /// SerTimeOfDay, so callers need not build those types themselves.
        /// </summary>
        ISerTimeRange GetNewSerTimeRange(DayOfWeek day, TimeSpan from, TimeSpan to);
    }
}
