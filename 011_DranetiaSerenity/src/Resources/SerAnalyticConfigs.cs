/*
 * Holds the analytic configurations a server returns, along with the behavior types and
 * capabilities it offers, and creates new configurations through the server's add link.
 * CreateNewAnalyticConfig posts the new config to that link. On success it fetches the created
 * resource from the Location header the server sends back. The presence of the add link also
 * serves as the permission check, and a change of client is pushed down to every item.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Primitives;
using Dranetia.Serenity.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Contains a list of analytic configurations.
    /// </summary>
    class SerAnalyticConfigs : SerCollectionBase<SerAnalyticConfig>, ISerAnalyticConfigs
    {
        /// <summary>
        /// Relation keys looked up in the resource's Links. The same key both drives creation and
        /// signals permission.
        /// </summary>
        internal static class LinkKeys
        {
            // properties
            public const string ADD_ANALYTIC_CONFIG = "/dranetia/rel/add_analytic_config";
        }

        #region Implementation of ISerAnalyticConfigs

        /// <summary>
        /// List of available analytic behavior types.
        /// </summary>
        [JsonProperty(PropertyName = "available_analytic_behavior_types")]
        public IList<AnalyticBehaviorType> AvailableAnalyticBehaviorTypes { get; set; }

        /// <summary>
        /// Collection of all analytic configurations.
        /// </summary>
        [JsonProperty(PropertyName = "analytic_configs")]
        public override List<SerAnalyticConfig> Items { get; set; }

        /// <summary>
        /// Collection of all the analytic configurations.
        /// </summary>
        [JsonIgnore]
        public IList<ISerAnalyticConfig> AnalyticConfigs => (Items ?? new List<SerAnalyticConfig>()).Cast<ISerAnalyticConfig>().ToList();

        /// <summary>
        /// A Link to create a new analytic config.
        /// </summary>
        public async Task<object> CreateNewAnalyticConfig(ISerNewAnalyticConfig newAnalyticConfig)
        {
            // Captured by the lambda below and set only when the created resource is fetched. It
            // stays null when the server sends no Location header.
            SerAnalyticConfig newAnalyticConfigResource = null;
            var linkResult = await this.ActOnOptionalLinkAsync(
                LinkKeys.ADD_ANALYTIC_CONFIG,
                async (string link) =>
                {
                    try
                    {
                        HttpResponseMessage response = await Client.PostSerenityResourceAsync<ISerNewAnalyticConfig>(link, newAnalyticConfig);
                        // A null response and a non-success status both end here, returning a
                        // failed SerenityResponse that keeps the HTTP response for the caller.
                        if (response?.IsSuccessStatusCode != true)
                        {
                            Phoenix.Common.Logging.Log.Error($"ERROR! Create new analytic config resource failed: {response?.ReasonPhrase}");
                            return new SerenityResponse(false, null, response);
                        }

                        string location = response.Headers?.Location?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(location))
                        {
                            // The new config gets this collection's client, so its own link calls
                            // go to the same server.
                            newAnalyticConfigResource = await Client.GetSerenityResourceAsync<SerAnalyticConfig>(location);
                            newAnalyticConfigResource.Client = Client;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Phoenix.Common.Logging.Log.DebugException("Failed to create a new analytic config.", ex);
                    }

                    return new SerenityResponse(true);
                });
            var result = linkResult.Value;
            // The method returns one of two kinds of object: the fetched SerAnalyticConfig
            // (possibly null) on success, or the SerenityResponse itself otherwise, so callers
            // must check the runtime type.
            if (result.IsSuccess)
            {
                return newAnalyticConfigResource;
            }

            return result;
        }

        /// <summary>
        /// Available analytics capabilities.
        /// </summary>
        [JsonProperty("analytic_capabilities")]
        public IList<SerAnalyticCapability> AnalyticCapabilities { get; set; }


        /// <summary>
        /// Indicates whether the user has the "/dranetia/rel/add_analytic_config" permission
        /// </summary>
        public bool HasAddAnalyticConfigPermission
        {
            get
            {
                return HasPermission(LinkKeys.ADD_ANALYTIC_CONFIG);
            }
        }

        #endregion Implementation of ISerAnalyticConfigs

        #region Protected Methods
        /// <summary>
        /// Handle client changed event.
        /// </summary>
        protected override void ClientChanged()
        {
            // Items must be set before the client changes. Each config gets the new client before
            // the base class handles the change.
            foreach (var analyticConfig in Items)
            {
                analyticConfig.Client = Client;
            }

            base.ClientChanged();
        }
        #endregion Protected Methods
        #region Private Methods
        /// <summary>
        /// A permission is granted exactly when the server included the matching link key in Links.
        /// A null Links map means no permission.
        /// </summary>
        private bool HasPermission(string permission)
        {
            if (Links != null
                && Links.ContainsKey(permission))
            {
                return true;
            }
            return false;
        }
        #endregion Private Methods
    }
}
