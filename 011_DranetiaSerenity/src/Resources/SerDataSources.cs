/*
 * Describes the JSON collection of data sources and the query settings used when fetching it.
 * Items is read from the data_sources key. Two static embed sets ask the server to inline related
 * resources. AddCommissionedOnlyFilter adds a commissioned filter to a caller's query dictionary
 * when the application setting asks for it.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
    internal class SerDataSources : SerCollectionBase
                                    <
                                        SerDataSource
                                    >
    {
        /// <summary>
        /// Single embed entry whose JSON value lists link relations to inline. Unlike EmbedParams
        /// it has no metadata_rels or resource_meta, and it requests ptz_controller with an empty
        /// qf.
        /// </summary>
        internal static readonly Dictionary<string, string> EmbedParamsPre53 = new Dictionary<string, string>
		{
			["embed"] = "{\"/dranetia/rel/device\":{}, \"/dranetia/rel/member\":{}, \"/dranetia/rel/audio_rels\":{\"linked\":\"true\"}, \"/dranetia/rel/ptz_controller\":{\"qf\":\"\"}}"
		};

        internal static readonly Dictionary<string, string> EmbedParams = new Dictionary<string, string>
        {
            ["embed"] = "{\"/dranetia/rel/device\":{}, \"/dranetia/rel/member\":{}, \"/dranetia/rel/audio_rels\":{\"linked\":\"true\"}, \"/dranetia/rel/metadata_rels\":{\"linked\":\"true\"}, \"/dranetia/rel/resource_meta\":{}}"
        };

        [JsonProperty(PropertyName = "data_sources")]
        public override List<SerDataSource> Items { get; set; }

        internal static class FilterKeys
        {
            public const string COMMISSIONED = "commissioned";
            public const string HAS_ANALYTIC_CONFIGS = "has_analytic_configs";
        }

        internal const string HAS_FOLDER_TAGS_PARAM = "has_folder_tags";

        /// <summary>
        /// Changes the given dictionary in place. A key the caller already set is kept, so an
        /// explicit commissioned=false is not overwritten, and with the setting off nothing is
        /// added.
        /// </summary>
        internal static void AddCommissionedOnlyFilter(IDictionary<string, string> queryParams)
        {
            if (SerenityApplicationSettings.CommissionedDataSourcesOnly && !queryParams.ContainsKey(FilterKeys.COMMISSIONED))
            {
                queryParams.Add(FilterKeys.COMMISSIONED, "true");
            }
        }
    }
}
