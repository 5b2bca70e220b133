/*
 * Holds the user embedded under the export's user relation in JSON.
 */
namespace Dranetia.Serenity.Resources
{
    using Newtonsoft.Json;
    using Dranetia.Serenity.Interfaces;

    public class SerExportEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/user")]
        public SerUser User { get; set; }
    }
}
