/*
 * Builds an analytic session edit body by copying the data encoding id and the source address from
 * a SerAnalyticSession; both stay settable afterwards.
 */
using Newtonsoft.Json;
using System;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditAnalyticSessionRequest
    {
        [JsonProperty(PropertyName = "data_encoding_id")]
        public string DataEncodingId { get; set; }

        [JsonProperty(PropertyName = "source")]
        public Uri Source { get; set; }

        public SerEditAnalyticSessionRequest(SerAnalyticSession analyticSession)
        {
            DataEncodingId = analyticSession.DataEncodingId;
            Source = analyticSession.Source;
        }
    }
}
