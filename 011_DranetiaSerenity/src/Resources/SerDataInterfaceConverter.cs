using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Converts data interfaces that have no defined types to concrete types.
    /// </summary>
    internal class SerDataInterfaceConverter : CustomCreationConverter<ISerDataInterface>
    {
        /// <summary>
        /// Creates a new <see cref="SerDataInterface"/>.
        /// </summary>
        /// <param name="objectType">The converter's object type.</param>
        /// <returns>A newly created <see cref="SerDataInterface"/> object.</returns>
        public override ISerDataInterface Create(Type objectType)
        {
            // Any requested type is built as SerDataInterface, so the interface can be
            // deserialized without type data in the JSON.
            return new SerDataInterface();
        }

        /// <summary>
        /// Reads the JSON representation of the object.
        /// </summary>
        /// <param name="reader">The Newtonsoft JSON reader.</param>
        /// <param name="objectType">The type of object.</param>
        /// <param name="existingValue">The existing value of object being read.</param>
        /// <param name="serializer">The Newtonsoft JSON serializer.</param>
        /// <returns>The populated object value.</returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The override only delegates. The base class creates the object through Create and
            // then populates it from the JSON.
            return base.ReadJson(reader, objectType, existingValue, serializer);
        }
    }
}
