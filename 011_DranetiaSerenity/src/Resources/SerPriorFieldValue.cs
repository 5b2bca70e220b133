/*
 * Maps a field's earlier value and its modification time from JSON, with a converter that lets
 * Newtonsoft build the concrete class where the interface is the declared type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Serenity.Resources
{
    [SuppressMessage("ReSharper", "UnassignedGetOnlyAutoProperty")]
    public class SerPriorFieldValue : ISerPriorFieldValue
    {
        [JsonProperty(PropertyName = "modified_at")]
        public DateTime ModifiedAt { get; set; }

        /// <summary>
        /// Read from the value_str key, so the value arrives as a string.
        /// </summary>
        [JsonProperty(PropertyName = "value_str")]
        public string Value { get; set; }
    }

    internal class SerPriorFieldValueConverter : CustomCreationConverter<ISerPriorFieldValue>
    {
        public override ISerPriorFieldValue Create(Type objectType)
        {
            return new SerPriorFieldValue();
        }
    }
}
