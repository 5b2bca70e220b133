/*
 * Models an analytic session whose device, data source and analytic configuration arrive from the
 * server inside the _embedded object. Saving first saves the embedded configuration and then the
 * session itself. It reports success only when both saves succeed.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerAnalyticSession : ModifiableResource, ISerAnalyticSession
    {
        #region LinkKeys
        internal static class LinkKeys
        {
            public const string DEVICE = "/dranetia/rel/device";
            public const string DATA_SOURCE = "/dranetia/rel/data_source";
            public const string ANALYTIC_CONFIG = "/dranetia/rel/analytic_config";
            public const string DELETE = "/dranetia/rel/delete";
        }
        #endregion LinkKeys

        public SerAnalyticSession()
        {
            Type = "AnalyticSession";
        }

        [JsonProperty(PropertyName = "data_encoding_id")]
        public string DataEncodingId { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "source")]
        public Uri Source { get; set; }

        /// <summary>
        /// Save data to the Serenity server
        /// </summary>
        /// <returns>Result of save operation</returns>
        public override async Task<SerenityResponse> SaveAsync()
        {
            // First save the AnalyticConfig
            bool saveConfigResult = true;

            if (SerAnalyticConfig != null)
            {
                // A failed config save does not stop the session save; it only makes the combined
                // result false. With no embedded config, this step counts as success.
                saveConfigResult = (await SerAnalyticConfig.SaveAsync()).IsSuccess;
            }

            var serEditAnalyticSessionRequest = new SerEditAnalyticSessionRequest(this);

            var saveResourceResult = (await SaveAsyncCore(serEditAnalyticSessionRequest, false, true)).IsSuccess;

            // The combined response carries only the success flag, not the details of either save.
            return new SerenityResponse(saveConfigResult && saveResourceResult);
        }

        [JsonProperty(PropertyName = "_embedded")]
        public SerAnalyticSessionEmbeddedResources EmbeddedResources { get; set; }

        public ISerDevice EmbeddedDevice => EmbeddedResources?.Device;

        public ISerDataSource EmbeddedDataSource => EmbeddedResources?.DataSource;

        /// <summary>
        /// SerAnalyticConfig and EmbeddedAnalyticConfig return the same object, and both are null
        /// when nothing was embedded.
        /// </summary>
        public ISerAnalyticConfig SerAnalyticConfig => EmbeddedResources?.AnalyticConfig;

        public ISerAnalyticConfig EmbeddedAnalyticConfig => EmbeddedResources?.AnalyticConfig;
    }

    /// <summary>
    /// The embedded JSON object is keyed by the rel URIs from LinkKeys, so each property's JSON
    /// name equals its link key. The properties use concrete types so Json.NET can build them
    /// directly.
    /// </summary>
    internal class SerAnalyticSessionEmbeddedResources
    {
        [JsonProperty(PropertyName = SerAnalyticSession.LinkKeys.DEVICE)]
        public SerDevice Device { get; set; }

        [JsonProperty(PropertyName = SerAnalyticSession.LinkKeys.DATA_SOURCE)]
        public SerDataSource DataSource { get; set; }

        [JsonProperty(PropertyName = SerAnalyticSession.LinkKeys.ANALYTIC_CONFIG)]
        public SerAnalyticConfig AnalyticConfig { get; set; }
    }

    internal class SerAnalyticSessionConverter : CustomCreationConverter<ISerAnalyticSession>
    {
        /// <summary>
        /// Lets Json.NET build this concrete class when it deserializes an ISerAnalyticSession.
        /// </summary>
        public override ISerAnalyticSession Create(Type objectType)
        {
            return new SerAnalyticSession();
        }
    }

}
