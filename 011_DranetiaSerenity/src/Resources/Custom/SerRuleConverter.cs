/*
 * Json.NET creation converter that supplies a new SerRule for the serializer to populate from
 * JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Ser = Dranetia.Serenity.Interfaces.Custom;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerRuleConverter : CustomCreationConverter<SerRule>
    {
        public override SerRule Create(System.Type objectType)
        {
            return new SerRule();
        }
    }
}
