/*
 * Declares JSON shapes for resource metadata that holds lists of earlier values under string keys,
 * and for a response that wraps one resource together with a numeric status code.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Serenity.Resources
{
    public class SerResourceMeta : SerResourceBase, ISerResourceMeta
    {
        [JsonProperty(PropertyName = "prior_field_values")]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<ISerPriorFieldValue>> PriorFieldValues 
        { get; set; }
    }

    internal class SerResourceResponse : SerResourceBase
    {
        [JsonProperty(PropertyName = "resource")]
        public SerResourceBase Resource { get; set; }

        [JsonProperty(PropertyName = "status")]
        public short Status { get; set; }    
    }
}
