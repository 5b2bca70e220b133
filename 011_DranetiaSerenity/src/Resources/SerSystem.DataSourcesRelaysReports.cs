/*
 * Fetches data sources, roles, relay outputs, drivers, report templates, reports and event
 * configuration from the Serenity server by following named links on the system resource. Most
 * methods resolve their link through ActOnOptionalLinkAsync or GetLink, so a system without that
 * link returns a default or empty value and sends no request. Paged collections are walked by
 * following the collection header's next link, and an optional page callback receives each page
 * and can stop the walk by returning false. Most methods catch client exceptions and log them,
 * returning what was collected so far, null or an empty fallback.
 */
using Functional.Option;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static System.String;
using Dranetia.Phoenix.Common.Logging;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using System.Net.Http;
using Dranetia.Serenity.Filter;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Serenity.Resources
{
    internal partial class SerSystem : ModifiableResource, ISerSystemInternal {

        #region ModifiableResource

        /// <summary>
        /// Walks the roles collection page by page and accumulates every role into one list. The
        /// loop stops when the next link is missing or blank, when it equals the current link, or
        /// when the callback returns false. The page data holds this page's roles, the running
        /// total, the server's TotalItems and the link that will be fetched next. On an exception
        /// the roles gathered so far are returned. If the system has no roles link, ValueOrDefault
        /// gives null.
        /// </summary>
        private async Task<List<ISerRole>> GetRolesAsync(Func<PageData<ISerRole>,bool> pageCallback, IDictionary<string, string> queryParams = null)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/roles", async (link) =>
            {
                var roles = new List<ISerRole>();

                try
                {
                    while (!IsNullOrWhiteSpace(link))
                    {
                        var rolesPage = new List<ISerRole>();

                        var roleData = await Client.GetSerenityResourceAsync<SerRoles>(link, queryParams);
                        roles.AddRange(roleData.Items);
                        rolesPage.AddRange(roleData.Items);

                        // A next link equal to the current one ends the loop, so a server that
                        // repeats the same page cannot keep this loop running forever.
                        if (roleData.CollectionHeader != null && roleData.CollectionHeader.NextLink != link)
                            link = roleData.CollectionHeader.NextLink;
                        else
                            link = null;

                        // The link has already been advanced here, so the page data carries the
                        // upcoming link, or null on the last page.
                        var pageData = new PageData<ISerRole>(rolesPage, roles.Count, roleData.CollectionHeader?.TotalItems, link);
                        if (pageCallback != null && !pageCallback(pageData))
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Error occurred while retrieving the roles details from server.", ex);
                }

                // On an exception this is a partial list, holding every role read before the
                // failing request.
                return roles;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Asynchronously retrieves datasources (cameras, relays, etc) that have data source numbers in the provided list. 
        /// </summary>
        /// <param name="dataSourceNumbers">Data source numbers to retrieve</param>
        /// <param name="pageCallback">Optional callback to inform when a page is loaded.</param>
        /// <returns></returns>
        public async Task<IEnumerable<ISerDataSource>> GetDataSourcesByDataSourceNumbersAsync(IEnumerable<int> dataSourceNumbers, Func<PageData<ISerDataSource>,bool> pageCallback = null)
        {
            // There is no try/catch here, so a failed request propagates to the caller, and the
            // data sources from earlier batches are lost.
            var link = GetLink("/dranetia/rel/data_sources");
            if (!link.HasValue)
                return Enumerable.Empty<ISerDataSource>();

            // The input is materialized once so that Any and Batch do not enumerate it twice. An
            // empty input returns at once without a request.
            var dataSourceNumbersList = dataSourceNumbers.ToList();
            if(!dataSourceNumbersList.Any())
                return Enumerable.Empty<ISerDataSource>();

            var allDataSources = new List<ISerDataSource>();

            //Serenity stops sending results for queries with more than 100 found results - Limit the number of datasources by applying pages in the query.
            IEnumerable<IEnumerable<int>> batches = dataSourceNumbersList.Batch(100);
            // One request per batch. For example, 250 numbers split into batches of 100, 100 and
            // 50, which makes three requests.
            foreach (var batchedDataSourceNumbersList in batches)
            {
                // Each batch's numbers are joined into a single OR query on the number field, and
                // its string form is sent as the q parameter.
                var filter = new AdvancedQuery();
                foreach (int item in batchedDataSourceNumbersList)
                {
                    filter.Or("number", ExpressionOp.Equal, item.ToString());
                }

                var parameters = new Dictionary<string, string>
                {
                    { "q", filter.ToString()}
                };

                // A fresh dictionary is built for each batch, so the commissioned-only filter is
                // added once per request.
                SerDataSources.AddCommissionedOnlyFilter(parameters);
                var dataSources = (await Client.GetSerenityResourceAsync<SerDataSources>(link.Value, parameters)).ToListOfInterfaces<ISerDataSource>();
                allDataSources.AddRange(dataSources);

                // The count here is only this batch's size, not a running total, and the total and
                // next link are null. The callback's return value does not stop later batches.
                var pageData = new PageData<ISerDataSource>(dataSources, dataSources.Count, null, null);
                pageCallback?.Invoke(pageData);
            }

            return allDataSources;
        }

        /// <summary>
        /// Asynchronously retrieves datasources (cameras, relays, etc) that have ids in the provided list. 
        /// </summary>
        /// <param name="ids">Data source ids to retrieve</param>
        /// <param name="pageCallback">Optional callback to inform when a page is loaded.</param>
        /// <returns></returns>
        public async Task<IEnumerable<ISerDataSource>> GetDataSourcesByIdsAsync(IEnumerable<string> ids, Func<PageData<ISerDataSource>, bool> pageCallback = null)
        {
            // This follows the same pattern as the lookup by number, but it filters on the id
            // field and uses smaller batches. For example, 65 ids make batches of 30, 30 and 5.
            Option<string> link = GetLink("/dranetia/rel/data_sources");
            if(!link.HasValue)
                return Enumerable.Empty<ISerDataSource>();

            // The ids are materialized once for the Any check and for batching. An empty input
            // returns an empty result without a request.
            var dataSourceIdsList = ids.ToList();
            if (!dataSourceIdsList.Any())
                return Enumerable.Empty<ISerDataSource>();

            var allDataSources = new List<ISerDataSource>();

            //Add limitation to the number of data sources. Due to 1024 bytes query param length in request url
            IEnumerable<IEnumerable<string>> batches = dataSourceIdsList.Batch(30);
            foreach (var batchedDataSourceIdsList in batches)
            {
                var filter = new AdvancedQuery();
                foreach (string item in batchedDataSourceIdsList)
                {
                    // Ids are passed as-is into the OR filter, unlike numbers, which are converted
                    // with ToString.
                    filter.Or("id", ExpressionOp.Equal, item);
                }

                var parameters = new Dictionary<string, string>
                {
                    { "q", filter.ToString()}
                };

                SerDataSources.AddCommissionedOnlyFilter(parameters);
                var dataSources = (await Client.GetSerenityResourceAsync<SerDataSources>(link.Value, parameters)).ToListOfInterfaces<ISerDataSource>();
                allDataSources.AddRange(dataSources);

                // Only this batch's items and count are reported. The callback runs after each
                // batch and cannot cancel the remaining ones.
                var pageData = new PageData<ISerDataSource>(dataSources, dataSources.Count, null, null);
                pageCallback?.Invoke(pageData);
            }

            return allDataSources;
        }

        /// <summary>
        /// Asynchronously enumerates the data sources at the given link by making an api call per page of data.
        /// </summary>
        /// <param name="pageCallback">Optional callback to inform when a page is loaded. Operation proceeds as long as the callback value returns true.</param>
        /// <returns></returns>
        private async Task<List<ISerDataSource>> GetAllDataSourcesAsync(string link, IDictionary<string, string> queryParams, bool refresh, Func<PageData<ISerDataSource>, bool> pageCallback = null)
        {
            // Note: If we aren't embedding an inconsistent 404 error can occur when trying to determine ptz capabilities
            var dataSources = new List<ISerDataSource>();

            try
            {
                // Default embed parameters are added only when the caller gave none, and API 5.3
                // and later gets a different set. The caller's dictionary is changed in place.
                if (!queryParams.ContainsKey("embed"))
                {
                    queryParams.AddRange((ApiVersion >= SerConstants.SERENITY_VERSION_53) ? SerDataSources.EmbedParams : SerDataSources.EmbedParamsPre53);
                }

                while (!IsNullOrWhiteSpace(link))
                {
                    // This runs on every page against the same dictionary that was passed in.
                    SerDataSources.AddCommissionedOnlyFilter(queryParams);
                    var dataSourcePage = new List<ISerDataSource>();
                    // When refresh is false, the client may return a cached resource. A collection
                    // header is expected so that paging and totals can be read.
                    var collectionResource = await Client.GetSerenityResourceAsync<SerDataSources>(link, queryParams,cachedResource: !refresh,expectCollectionHeader: true);
                    if (collectionResource.Items != null)
                    {
                        foreach (var item in collectionResource.Items)
                        {
                            dataSources.Add(item);
                            dataSourcePage.Add(item);
                        }
                    }

                    // Unlike the roles loop, there is no check that the next link differs from the
                    // current one. The loop ends on a missing or blank link, or when the callback
                    // returns false.
                    link = collectionResource.CollectionHeader?.NextLink;

                    // The count is the running total across all pages so far, unlike the batched
                    // lookups, which report per-batch counts.
                    var pageData = new PageData<ISerDataSource>(dataSourcePage, dataSources.Count, collectionResource.CollectionHeader?.TotalItems, link);
                    if (pageCallback != null && !pageCallback(pageData))
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.DebugException("Failed to retrieve all datasources.", ex);
            }

            // This runs even after a caught paging exception. PTZ checks for all collected data
            // sources run concurrently, and a failure here is not caught.
            await Task.WhenAll(dataSources.Select(ds => ds.EnsurePtzCapabilitiesAreAccurate()));

            return dataSources;
        }
        #endregion

        #region IModifiableResource

        /// <inheritdoc />
        /// <summary> 
        /// Gets the resource representation we wish to use for the edit operation
        /// </summary> 
        protected override object GetEditResource()
        {
            // The edit payload carries only the system name, so other properties are not sent by
            // an edit.
            return new SerEditSystem
            {
                Name = Name
            };
        }
        #endregion

        /// <summary>
        /// Looks up one data source by IP through the paged walker. Because no embed key is given,
        /// the default embed parameters are added.
        /// </summary>
        public async Task<ISerDataSource> GetDataSourceByIpAsync(string ip, bool forceRefresh)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/data_sources", async (link) =>
            {
                var query = new Dictionary<string, string> { ["ip"] = ip };
                SerDataSources.AddCommissionedOnlyFilter(query);

                try
                {
                    // A callback that always returns false stops the walk after the first page,
                    // and the first match or null is returned.
                    return (await GetAllDataSourcesAsync(link, query, forceRefresh, data => false)).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    Log.DebugException("User may have lost permission to this datasource.", ex);
                }

                return null;
            })).ValueOrDefault;
        }

        public async Task<IList<ISerRelayOutput>> GetAllRelayOutputsAsync(bool refresh, PageCallback<ISerRelayOutput> pageCallback = null)
        {
            // The device is always embedded for relay outputs requested through this public
            // overload.
            var queryParams = new Dictionary<string, string>() { { "embed", EMBED_DEVICE } };
            return await GetAllRelayOutputsAsync(queryParams, refresh, pageCallback);
        }

        private async Task<List<ISerRelayOutput>> GetAllRelayOutputsAsync(Dictionary<string, string> queryParams, bool refresh, PageCallback<ISerRelayOutput> pageCallback = null)
        {
            // A null dictionary is replaced so that the pager always receives a parameter set.
            queryParams = queryParams ?? new Dictionary<string, string>();

            return (await ActOnOptionalLinkAsync("/dranetia/rel/relay_outputs", async (link) =>
            {
                List<ISerRelayOutput> results = null;

                try
                {
                    // The pager follows the relay output collection and forwards each page to the
                    // callback.
                    var relayOutputPager = new RequestPager<SerRelayOutput, ISerRelayOutput, SerRelayOutputs>(Client, link, queryParams, true, pageCallback);
                    results = (await relayOutputPager.PageAllData()).Cast<ISerRelayOutput>().ToList();
                }
                catch (Exception ex)
                {
                    Log.WarnException("Unable to retrieve relay output list from server.", ex);
                }

                // results stays null if paging threw. The empty-list fallback below applies only
                // when ActOnOptionalLinkAsync yields no value.
                return results;
            })).ValueOr(new List<ISerRelayOutput>());
        }

        /// <summary>
        /// Makes a single request for the relay output collection, with the device embedded, and
        /// does no paging. It returns null when the link is absent or the request fails.
        /// </summary>
        public async Task<ISerRelayOutputs> GetSerRelayOutputs()
        {
            try
            {
                var embedOptions = new Dictionary<string, string> { { "embed", EMBED_DEVICE } };
                // This reads Links directly instead of going through ActOnOptionalLinkAsync, so a
                // missing link simply falls through to the null return.
                if (Links.TryGetValue("/dranetia/rel/relay_outputs", out string link))
                {
                    return await Client.GetSerenityResourceAsync<SerRelayOutputs>(link, embedOptions);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Device Relay Outputs do not exist in the Vx System" + ex, null);
            }

            return null;
        }

        /// <summary>
        /// Filters by id and returns the first item of the first page, or null when nothing matches
        /// or the request fails.
        /// </summary>
        public async Task<ISerRelayOutput> GetSerRelayOutputAsync(string id, bool forceRefresh)
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/relay_outputs", async (link) =>
            {
                var query = new Dictionary<string, string> { ["id"] = id };

                try
                {
                    // forceRefresh bypasses the client's cached resource.
                    var relayOutputs = await Client.GetSerenityResourceAsync<SerRelayOutputs>(link, query, cachedResource: !forceRefresh);
                    if (relayOutputs?.Items?.Any() == true)
                    {
                        return relayOutputs.Items.First();
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException(ex);
                }

                return null;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Fetches the drivers collection in one request with no query parameters. It returns null
        /// when the link is missing or the request fails.
        /// </summary>
        public async Task<ISerDrivers> GetSerDrivers()
        {
            try
            {
                if (Links.TryGetValue("/dranetia/rel/drivers", out string link))
                {
                    return await Client.GetSerenityResourceAsync<SerDrivers>(link, null);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Drivers do not exist in the Vx System " + ex, null);
            }

            return null;
        }

        /// <summary>
        /// Returns the count of data sources with the provided query params.
        /// </summary>
        /// <param name="queryParams">Supplementary query parameters.</param>
        private async Task<int> GetDataSourcesCountAsync(string link, IDictionary<string, string> queryParams)
        {
            // Reads only the header's TotalItems and never uses a cached copy. It returns 0 when
            // either the resource or the header is missing.
            var dataSources = await Client.GetSerenityResourceAsync<SerDataSources>(link, queryParams, cachedResource: false, expectCollectionHeader: true);
            if (dataSources == null)
                return 0;

            return dataSources.CollectionHeader?.TotalItems ?? 0;
        }

        /// <summary>
        /// Serenity v5.7 and above expose the event configuration through the system configuration.
        /// Earlier versions exposed it through the cluster configuration. This method will
        /// check the Serenity version and return the appropriate event configuration.
        /// </summary>
        /// <returns>The resulting Serenity event configuration.</returns>
        public async Task<ISerConfigEvent> GetEventConfig()
        {
            // On 5.7 and later, a config without an event link returns null, and there is no
            // fallback to the cluster configuration.
            if (ApiVersion >= SerConstants.SERENITY_VERSION_57)
            {
                var config = await GetConfigAsync();
                if (config != null && config.HasEventLink)
                {
                    return await config.GetConfigEventAsync();
                }
            }
            else if (HasClusterConfigPermission)
            {
                // The as cast yields null if the cluster configuration does not implement
                // ISerConfigEvent.
                return (await GetConfigVxClusterAsync()) as ISerConfigEvent;
            }

            return null;
        }


        public async Task<ISerReportTemplates> GetReportTemplatesAsync(string nameFilter = null)
        {
            // This fallback has empty lists. It is used both when the link is missing and when the
            // request throws.
            var fallbackValue = new SerReportTemplates { AvailableReportTemplates = new List<ISerReportTemplate>(), ReportTemplates = new List<ISerReportTemplate>() };

            return (await ActOnOptionalLinkAsync("/dranetia/rel/report_templates", async (link) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();

                    // The name query parameter is sent only when nameFilter.HasValue() is true.
                    if (nameFilter.HasValue())
                        queryParams.Add("name", nameFilter);

                    ISerReportTemplates ret = null;
                    while (link.HasValue())
                    {
                        var reportTemplates = await _client.GetSerenityResourceAsync<SerReportTemplates>(link, queryParams);
                        // The first page becomes the result object, and later pages add only their
                        // ReportTemplates to it. AvailableReportTemplates therefore comes from the
                        // first page.
                        if (ret == null)
                            ret = reportTemplates;
                        else
                            ret.ReportTemplates.AddRange(reportTemplates.ReportTemplates);

                        // Paging stops when the next link is null or equals the current link, in
                        // the same way as the roles loop.
                        link = link == reportTemplates?.CollectionHeader.NextLink ? null : reportTemplates?.CollectionHeader.NextLink;
                    }

                    return ret;
                }
                catch(Exception ex)
                {
                    Log.WarnException("Unable to retrieve report templates list from server.", ex);
                }

                return fallbackValue;
            })).ValueOr(fallbackValue);
        }

        public async Task<IList<ISerReportTemplate>> GetAvailableReportTemplatesAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/report_templates", async (link) =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    // Only AvailableReportTemplates is read from this response, so no paging is
                    // done.
                    queryParams.Add("count", "0");
                    var reportTemplates = await Client.GetSerenityResourceAsync<ISerReportTemplates>(link, queryParams);
                    return reportTemplates.AvailableReportTemplates;
                }
                catch (Exception ex)
                {
                    Log.WarnException("Unable to retrieve available report templates list from server.", ex);
                }

                // A request failure returns null here. The empty list below covers the case where
                // ActOnOptionalLinkAsync yields no value.
                return null;
            })).ValueOr(new List<ISerReportTemplate>());
        }

        public async Task<ISerReports> GetReportsAsync()
        {
            // Gathers all report pages into the first page's object, using the same next-link loop
            // as the report templates.
            var value = await ActOnOptionalLinkAsync("/dranetia/rel/reports", async (link) =>
            {
                try
                {
                    ISerReports ret = null;
                    while (link.HasValue())
                    {
                        var reports = await _client.GetSerenityResourceAsync<SerReports>(link, null);
                        if (ret == null)
                            ret = reports;
                        else
                            ret.Reports.AddRange(reports.Reports);

                        link = link == reports?.CollectionHeader.NextLink ? null : reports?.CollectionHeader.NextLink;
                    }

                    return ret;
                }
                catch (Exception ex)
                {
                    Log.WarnException("Unable to retrieve report templates list from server.", ex);
                }

                // After an exception, a new SerReports is returned without assigning Reports here,
                // while the missing-link fallback below gets an empty Reports list.
                return new SerReports();
            });

            return value.ValueOr(new SerReports {  Reports = new List<ISerReport>() });
        }

        public async Task<IList<ISerDataSource>> GetDataSourcesWithAnalyticConfigsAsync()
        {
            return (await ActOnOptionalLinkAsync("/dranetia/rel/data_sources", async (link) =>
            {
                // Requests only video data sources that have analytic configs. Because embed is
                // given explicitly, the default embed set in GetAllDataSourcesAsync is skipped.
                var queryParams = new Dictionary<string, string>
                {
                    { "type", "video" },
                    { "has_analytic_configs", "true" },
                    { "embed", "{\"/dranetia/rel/analytic_configs\":{}, \"/dranetia/rel/device\":{}, \"/dranetia/rel/ptz_controller\":{},\"/dranetia/rel/presets\":{}}" }
                };

                // With refresh false, cached pages may be used, and with no callback every page is
                // read.
                return await GetAllDataSourcesAsync(link, queryParams, false);
            })).ValueOr(new List<ISerDataSource>());
        }

        /// <summary>
        /// Checks with the server for existence of link to upload files.
        /// </summary>
        [JsonIgnore]
        public bool HasManageFilesPermission => GetLink("/dranetia/rel/files").HasValue;
    }
}
