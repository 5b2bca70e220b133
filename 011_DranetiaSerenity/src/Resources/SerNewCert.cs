/*
 * Carries a new certificate's value under the JSON key "value".
 */
namespace Dranetia.Serenity.Resources
{
    using Newtonsoft.Json;
    using Dranetia.Serenity.Interfaces;

    public class SerNewCert : SerResourceBase, ISerNewCert
    {
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
