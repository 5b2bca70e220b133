/*
 * Day held as text; SerDayOfWeekConverter reads and writes it as one JSON string.
 */
using System;
using Newtonsoft.Json;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(SerDayOfWeekConverter))]
    interface ISerDayOfWeek
    {
        string Day { get; set; }

        DayOfWeek GetDayOfWeek();
    }
}
