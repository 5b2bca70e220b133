/*
 * Carries only a new export name, fixed by the constructor and serialized as "name".
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditExportRequest : SerResourceBase
    {
        public SerEditExportRequest(string name)
        {
            Name = name;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }
    }
}
