/*
 * Lets Newtonsoft.Json deserialize ISerDevice-typed values by always creating a concrete SerDevice
 * to populate.
 */
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    internal class SerDeviceConverter : CustomCreationConverter<ISerDevice>
    {
        public override ISerDevice Create(System.Type objectType)
        {
            return new SerDevice();
        }
    }
}
