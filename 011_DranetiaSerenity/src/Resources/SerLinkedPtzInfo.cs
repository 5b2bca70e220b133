/*
 * Describes a linked PTZ camera by address and name; the converter lets Json.NET fill an
 * ISerLinkedPtzInfo-typed value by creating a SerLinkedPtzInfo and then populating it from the
 * JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    class SerLinkedPtzInfoConverter : CustomCreationConverter<ISerLinkedPtzInfo>
    {
        public override ISerLinkedPtzInfo Create(System.Type objectType)
        {
            return new SerLinkedPtzInfo();
        }
    }

    class SerLinkedPtzInfo : ISerLinkedPtzInfo
    {
        /// <summary>
        /// The camera ip address.
        /// </summary>
        [JsonProperty(PropertyName = "ip")]
        public string IP { get; set; }

        /// <summary>
        /// The camera name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
