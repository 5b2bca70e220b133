/*
 * Maps the JSON key "/dranetia/rel/sup" onto a license support object.
 */
namespace Dranetia.Serenity.Resources
{
    using Newtonsoft.Json;

    internal class SerLicenseEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/sup")]
        public SerLicenseSup LicenseSup { get; set; }
    }
}
