/*
 * Zone exposed as vertex points; reading this interface from JSON creates a SerObjectZone.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Resources;
using System.Collections.Generic;

namespace Dranetia.Serenity.Interfaces
{
    [JsonConverter(typeof(SerObjectZoneConverter))]
    public interface ISerObjectZone
    {
        [JsonIgnore]
        List<SerPoint> Vertices { get; }
    }
}
