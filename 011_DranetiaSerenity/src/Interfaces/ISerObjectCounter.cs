/*
 * Start and end points plus an optional intersection area; SerObjectCounterConverter builds a
 * SerObjectCounter whenever this interface is read.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(SerObjectCounterConverter))]
    public interface ISerObjectCounter
    {
        SerPoint EndPoint { get; set; }

        IntersectionArea? IntersectionArea { get; set; }

        SerPoint StartPoint { get; set; }
    }
}
