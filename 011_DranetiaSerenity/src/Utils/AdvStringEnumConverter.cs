using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Writes enums as their EnumMember text and reads them back; a text that names no member
    /// (a value added by a newer server) reads as the default value given to the attribute.
    /// </summary>
    public class AdvStringEnumConverter : StringEnumConverter
    {
        private readonly object _defaultValue;

        public AdvStringEnumConverter(object defaultValue)
        {
            _defaultValue = defaultValue;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch (JsonSerializationException) when (_defaultValue != null)
            {
                return Enum.ToObject(Nullable.GetUnderlyingType(objectType) ?? objectType, _defaultValue);
            }
        }
    }
}
