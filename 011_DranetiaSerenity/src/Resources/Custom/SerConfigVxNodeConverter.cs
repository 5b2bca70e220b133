/*
 * Json.NET creation converter that supplies a new, empty SerConfigVxNode for the serializer to
 * populate.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Ser = Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerConfigVxNodeConverter : CustomCreationConverter<SerConfigVxNode>
    {
        public override SerConfigVxNode Create(System.Type objectType)
        {
            return new SerConfigVxNode();
        }
    }
}
