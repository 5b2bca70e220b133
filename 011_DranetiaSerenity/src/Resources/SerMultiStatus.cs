/*
 * Deserializes a response that bundles several per-resource results into one responses list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Resources
{
	internal class SerMultiStatus : SerResourceBase
    {
        [JsonProperty(PropertyName = "responses")]
        public List<SerResourceResponse> Responses { get; set; }
    }
}
