/*
 * Two Json.NET creation converters, one returning a new SerRuleTrigger and the other a new
 * SerScheduleTrigger, each an empty instance that the serializer fills from the JSON being read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Ser = Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerRuleTriggerConverter : CustomCreationConverter<SerRuleTrigger>
    {
        public override SerRuleTrigger Create(System.Type objectType)
        {
            return new SerRuleTrigger();
        }
    }
    public class SerScheduleTriggerConverter : CustomCreationConverter<SerScheduleTrigger>
    {
        public override SerScheduleTrigger Create(System.Type objectType)
        {
            return new SerScheduleTrigger();
        }
    }
}
