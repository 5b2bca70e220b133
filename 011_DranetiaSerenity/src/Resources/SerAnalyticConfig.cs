/*
 * Models an analytic configuration that owns a list of analytic behaviors and can create new ones
 * through the server. To create a behavior, it POSTs the definition to the add-behavior link,
 * reads the new resource's URL from the Location header and GETs it back as a SerAnalyticBehavior.
 * Whenever the Client changes, the new Client is pushed down to each behavior and its line
 * counter, so those nested resources can make their own calls. Saving sends an edit request built
 * from this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Functional.Option;

using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Resources
{
    internal class SerAnalyticConfig : ModifiableResource, ISerAnalyticConfig
    {
        #region LinkKeys
        internal static class LinkKeys
        {
            public const string ADD_ANALYTIC_BEHAVIOR = "/dranetia/rel/add_analytic_behavior";
            public const string DELETE = "/dranetia/rel/delete";
        }
        #endregion LinkKeys

        public SerAnalyticConfig()
        {
            Type = "AnalyticConfig";
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Nullable, so an unset confidence is kept apart from zero.
        /// </summary>
        [JsonProperty(PropertyName = "min_confidence")]
        public double? MinConfidence { get; set; }

        [JsonProperty(PropertyName = "ptz_preset_name")]
        public string PtzPresetName { get; set; }

        [JsonProperty(PropertyName = "size")]
        public SerResolution Size { get; set; }

        [JsonProperty(PropertyName = "analytic_behaviors")]
        public IList<ISerAnalyticBehavior> AnalyticBehaviors { get; set; }

        /// <summary>
        /// Save data to the Serenity server
        /// </summary>
        /// <returns>Result of save operation</returns>
        public override async Task<SerenityResponse> SaveAsync()
        {
            var serEditAnalyticConfigRequest = new SerEditAnalyticConfigRequest(this);
            {
                return await SaveAsyncCore(serEditAnalyticConfigRequest, false, true);
            }
        }

        /// <summary>
        /// True only when the server included the add-behavior rel in Links; a null Links map
        /// counts as no permission.
        /// </summary>
        public bool HasAddAnalyticBehaviorPermission => HasPermission(LinkKeys.ADD_ANALYTIC_BEHAVIOR);

        private bool HasPermission(string permission)
        {
            return ((Links != null) && Links.ContainsKey(permission));
        }

        /// <summary>
        /// The result is typed object: it is the new SerAnalyticBehavior on success, or a
        /// SerenityResponse that describes the failure, so callers must check its runtime type.
        /// </summary>
        public async Task<object> CreateNewAnalyticBehavior(ISerNewAnalyticBehavior newAnalyticBehavior)
        {
            SerAnalyticBehavior serAnalyticBehavior = null;

            // When the add-behavior link is absent, a failure response is returned.
            Option<SerenityResponse> createBehaviorResponse = await ActOnOptionalLinkAsync(LinkKeys.ADD_ANALYTIC_BEHAVIOR, async (link) =>
            {
                try
                {
                    HttpResponseMessage response = await Client.PostSerenityResourceAsync(
                    link,
                    newAnalyticBehavior);

                    // A null response also counts as failure here, and the response is passed back
                    // inside the failure result.
                    if (response?.IsSuccessStatusCode != true)
                    {
                        Log.Error("ERROR! Create new analytic behavior resource failed: " + response?.ReasonPhrase);
                        return new SerenityResponse(false, null, response);
                    }

                    // Without a Location header the behavior stays null, yet the method still
                    // reports success and returns null.
                    var newBehaviorUrl = response.Headers?.Location?.ToString() ?? string.Empty;

                    if (!string.IsNullOrEmpty(newBehaviorUrl))
                    {
                        serAnalyticBehavior = await Client.GetSerenityResourceAsync<SerAnalyticBehavior>(newBehaviorUrl);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged at debug level and the lambda still returns
                    // success, so the caller gets whatever behavior was fetched, which is null if
                    // the failure came before the GET finished.
                    Log.DebugException("Failed to create a new analytic behavior.", ex);
                }

                return new SerenityResponse(true);
            });

            if (!createBehaviorResponse.HasValue)
            {
                return new SerenityResponse(false);
            }

            if (createBehaviorResponse.Value.IsSuccess)
            {
                return serAnalyticBehavior;
            }

            return createBehaviorResponse.Value;
        }

        protected override void ClientChanged()
        {
            // A null AnalyticBehaviors list is treated as empty.
            foreach (var behavior in (this.AnalyticBehaviors ?? Enumerable.Empty<ISerAnalyticBehavior>()).OfType<SerAnalyticBehavior>())
            {
                // OfType skips entries that are not SerAnalyticBehavior, so other
                // ISerAnalyticBehavior implementations keep their own Client.
                behavior.Client = Client;
                if (behavior.ObjectLineCounter is SerObjectLineCounter objectLineCounter)
                {
                    objectLineCounter.Client = Client;
                }
            }

            // The nested resources are updated before the base class handles the change.
            base.ClientChanged();
        }
    }

    internal class SerAnalyticConfigConverter : CustomCreationConverter<ISerAnalyticConfig>
    {
        public override ISerAnalyticConfig Create(System.Type objectType)
        {
            return new SerAnalyticConfig();
        }
    }
}
