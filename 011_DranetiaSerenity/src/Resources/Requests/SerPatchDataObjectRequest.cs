/*
 * Request body that carries a caller-supplied string under the JSON property data, set through the
 * constructor.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Resources.Requests
{
    public class SerPatchDataObjectRequest : SerResourceBase
    {
        public SerPatchDataObjectRequest(string data)
        {
            Data = data;
        }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }
    }

}
