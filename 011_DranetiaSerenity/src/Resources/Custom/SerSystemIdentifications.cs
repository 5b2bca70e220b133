/*
 * JSON shapes for a list of system identifications, each a server address and port, read from the
 * system_identifications property. Items stays null when the JSON omits that property.
 */
using Dranetia.Serenity.Resources.Custom;
using System.Collections.Generic;
using Ser = Dranetia.Serenity.Interfaces.Custom;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerSystemIdentification
    {
        [JsonProperty(PropertyName = "address")]
        public string ServerAddress { get; set; }

        [JsonProperty(PropertyName = "port")]
        public int ServerPort { get; set; }
    }

    public class SerSystemIdentifications
    {
        [JsonProperty(PropertyName = "system_identifications")]
        public IList<SerSystemIdentification> Items { get; set; }
    }
}
