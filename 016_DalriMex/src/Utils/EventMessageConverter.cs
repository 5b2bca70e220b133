/*
 * Newtonsoft.Json converter that reads an EventMessage in two passes. First it fills the ordinary
 * fields; then it reads the body again as the concrete type chosen by the message's Type. Writing
 * is left to the default serializer, because CanWrite is false.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using DalriMex.Services.PelrarixApiMgr.Types;

namespace DalriMex.Utils
{
    public class EventMessageConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(EventMessage).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var jObject = JObject.Load(reader);
            // The cast throws if the type does not resolve to an object contract, and
            // DefaultCreator requires a parameterless constructor.
            var contract = (JsonObjectContract)serializer.ContractResolver.ResolveContract(objectType);
            var target = (existingValue as EventMessage) ?? (EventMessage)contract.DefaultCreator();
            var jBody = jObject.GetValue("body", StringComparison.OrdinalIgnoreCase);
            using (var rdr = jObject.CreateReader())
            {
                // Populating first fills Type, which the body step needs; any Body produced here
                // is replaced below.
                serializer.Populate(rdr, target);
            }
            // With no body property, Body stays as Populate left it.
            if (jBody != null)
                target.Body = (EventMessageBody) jBody.ToObject(EventMessage.TypeToSystemType(target.Type));


            return target;
        }

        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
