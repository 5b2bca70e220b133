/*
 * One weekly time window made of a day and from/to times of day. JSON goes through
 * SerTimeRangeConverter instead of default property serialization.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Primitives;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(SerTimeRangeConverter))]
    public interface ISerTimeRange
    {
        SerDayOfWeek Day
        {
            get;
            set;
        }

        SerTimeOfDay From
        {
            get;
            set;
        }

        SerTimeOfDay To
        {
            get;
            set;
        }
    }
}
