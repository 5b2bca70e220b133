/*
 * Carries only a new name for a data storage edit, set once through the constructor.
 */
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditDataStorageRequest : SerResourceBase
    {
        public SerEditDataStorageRequest(string name)
        {
            Name = name;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }
    }
}
