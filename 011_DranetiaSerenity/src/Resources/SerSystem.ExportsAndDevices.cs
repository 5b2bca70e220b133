/*
 * Resolves what the signed-in user may do on this system from optional links on the system
 * resource, and fetches roles, users, exports, export estimates, devices and data sources. Most
 * methods pass a relation name to ActOnOptionalLinkAsync. When the link is absent, the Option
 * falls back to null, false or an empty list. When a request throws, the exception is logged at
 * debug level and swallowed. The permission checks store the action links they discover in
 * instance fields. AddExport and GetExportEstimateAsync call the matching check first and then
 * post to that stored link, so the check must succeed before any post.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using System.Net.NetworkInformation;
using Functional.Option;
using Dranetia.Serenity.Utils;
using System.Collections;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Paging;
using Newtonsoft.Json.Linq;
using Dranetia.Serenity.Resources.Transport;

namespace Dranetia.Serenity.Resources {
    partial class SerSystem : ModifiableResource, ISerSystemInternal {

        /// <summary>
        /// Fetches the roles collection with count 0, so no role items are asked for; callers such
        /// as HasAddRolePermission use it only for what the collection resource itself exposes.
        /// </summary>
        public async Task<ISerRoles> GetRolesLinksAsync()
        {
            // Returns null both when the system has no roles link (ValueOrDefault) and when the
            // request throws, so callers must null-check the result.
            return (await ActOnOptionalLinkAsync<ISerRoles>(CommonRels.ROLES, async rolesLink =>
            {
                try
            {
                return await Client.GetSerenityResourceAsync<SerRoles>(rolesLink, new Dictionary<string, string>{{"count", "0"}});
            }
            catch (Exception ex)
            {
                Log.DebugException("Unable to retrieve roles from the server.", ex);
            }
            return null;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Pages through every user with the account and roles relations embedded, sorted by name,
        /// and forwards pageCallback to the pager so callers can watch each page arrive.
        /// </summary>
        public async Task<List<ISerUser>> GetUsersWithUserAccountandRolesEmbeddedAsync(PageCallback<ISerUser> pageCallback = null)
        {
            return (await ActOnOptionalLinkAsync<List<ISerUser>>(CommonRels.USERS, async link =>
            {
                var users = new List<ISerUser>();
                try
                {
                    // The embed value is a JSON object that maps each relation name to an empty
                    // object, of the form {"<account rel>":{},"<roles rel>":{}}, asking the server
                    // to inline both per user.
                    var queryParams = new Dictionary<string, string>
                    {
                        {
                            "embed", "{\"" + CommonRels.ACCOUNT + "\":{},\"" + CommonRels.ROLES + "\":{}}"
                        },
                        {
                            "sort", $"{SORT_NAME_ASC}"
                        }  // sort by name.
                    };

                    var pager = new RequestPager<SerUser, ISerUser, SerUsers>(Client, link, queryParams,
                                                                            pageCallback: pageCallback);
                    // PageAllData follows every page before returning, so the list holds all
                    // users, not only the first page.
                    return (await pager.PageAllData()).Cast<ISerUser>().ToList();
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unable to retrieve users list from server.", ex);
                }
                // Reached only after an exception, so a failed request yields an empty list rather
                // than null.
                return users;
            })).ValueOr(new List<ISerUser>());
        }

        /// <summary>
        /// Caches the answer in a nullable bool, but only ever sets it to true. When the exports
        /// link is missing the field stays unset, false is returned, and the next call checks the
        /// link again.
        /// </summary>
        public bool HasManageExportsPermission()
        {
            if (_hasManageExportsPermission.HasValue)
            {
                return _hasManageExportsPermission.GetValueOrDefault();
            }
            ActOnOptionalLink(CommonRels.EXPORTS, exportsLink =>
            {
                _hasManageExportsPermission = true;
            });
            return _hasManageExportsPermission.GetValueOrDefault();
        }

        /// <summary>
        /// A non-empty cached _addExportLink short-circuits to true without a request; otherwise
        /// the exports collection is fetched to find the add-export action link.
        /// </summary>
        public async Task<bool> HasAddExportPermission()
        {
            if (!_addExportLink.IsNullOrEmpty())
            {
                return true;
            }
            return (await ActOnOptionalLinkAsync(CommonRels.EXPORTS, async exportsLink =>
            {
                bool success = false;
                // Clears the cached link before requesting, so a failed or empty response leaves
                // it null and AddExport's own empty-link check rejects the post.
                _addExportLink = null;
                try
                {
                    // count 0 asks for no export items; only the collection's action links are
                    // read here.
                    SerExports exports = await Client.GetSerenityResourceAsync<SerExports>(exportsLink, new Dictionary<string, string>{{"count", "0"}});
                    if (!exports.AddExportLink.IsNullOrEmpty())
                    {
                        _addExportLink = exports.AddExportLink;
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    // A thrown request is treated as no permission: the result stays false and the
                    // field stays null.
                    Log.DebugException("User has no permission to add an export.", ex);
                }
                return success;
            })).ValueOr(false);
        }

        /// <summary>
        /// Same pattern as HasAddExportPermission, but caches the link for adding an export to an
        /// alternate location, which the ISerNewExportTo overload of AddExport posts to.
        /// </summary>
        public async Task<bool> HasAddExportToPermission()
        {
            if (!_addExportToLink.IsNullOrEmpty())
            {
                return true;
            }
            return (await ActOnOptionalLinkAsync(CommonRels.EXPORTS, async exportsLink =>
            {
                bool success = false;
                // Reset first so a failed lookup cannot leave an earlier link behind.
                _addExportToLink = null;
                try
                {
                    SerExports exports = await Client.GetSerenityResourceAsync<SerExports>(exportsLink, new Dictionary<string, string>{{"count", "0"}});
                    if (!exports.AddExportToLink.IsNullOrEmpty())
                    {
                        _addExportToLink = exports.AddExportToLink;
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("User has no permission to add an export to an alternate location", ex);
                }
                return success;
            })).ValueOr(false);
        }

        /// <summary>
        /// Finds and caches the estimate action link that GetExportEstimateAsync posts to; true
        /// only when the exports collection exposes one.
        /// </summary>
        public async Task<bool> HasAddEstimateExportRequestPermissionAsync()
        {
            if (!_estimateLink.IsNullOrEmpty())
            {
                return true;
            }
            return (await ActOnOptionalLinkAsync(CommonRels.EXPORTS, async exportLink =>
            {
                bool success = false;
                // Cleared before the request so that a failure leaves GetExportEstimateAsync with
                // no link to post to.
                _estimateLink = null;
                try
                {
                    SerExports exports = await Client.GetSerenityResourceAsync<SerExports>(exportLink, new Dictionary<string, string>{{"count", "0"}});
                    if (!exports.EstimateLink.IsNullOrEmpty())
                    {
                        _estimateLink = exports.EstimateLink;
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("User has no permission to get an export estimate", ex);
                }
                return success;
            })).ValueOr(false);
        }
        /// <summary> Checks to see if the user has permission to add a new user. </summary>
        /// <returns> Returns if the user has permission to add a new user. </returns>
        public async Task<bool> HasAddUserPermission()
        {
            // A null users collection, whether the link is missing or the fetch failed, counts as
            // no permission.
            return (await GetSerUsersAsync())?.HasAddUserPermission ?? false;
        }
        /// <summary> Checks to see if the user has permission to add a new role. </summary>
        /// <returns> Returns if the user has permission to add a new role. </returns>
        public async Task<bool> HasAddRolePermission()
        {
            // GetRolesLinksAsync returns null on a missing link or failure, which maps to false
            // here.
            return (await GetRolesLinksAsync())?.HasAddRolePermission ?? false;
        }

        /// <summary>
        /// Posts a new export to the add-export link discovered by HasAddExportPermission and maps
        /// the outcome to an AddExportResultType instead of throwing.
        /// </summary>
        public async Task<AddExportResultType> AddExport(ISerNewExport serNewExport)
        {
            if (serNewExport == null)
            {
                return AddExportResultType.FAILURE_NULL_DATA;
            }
            // The permission call refreshes _addExportLink when it is not already cached; the
            // empty check then makes sure there is a target to post to.
            if (!(await HasAddExportPermission()) || string.IsNullOrEmpty(_addExportLink))
            {
                Log.Info("ERROR! CreateExport Failed: Does the user have permission to create an export?");
                return AddExportResultType.FAILURE_PERMISSION;
            }
            try
            {
                // Converts the interface value into the concrete serializable form before posting
                // it.
                var serializableNewExport = serNewExport.ToSerNewExport();
                var result = await Client.PostSerenityResourceAsync(_addExportLink, serializableNewExport);
                // Throws on a non-success HTTP status, so server rejections fall into the catch
                // below along with transport errors.
                result.EnsureSuccessStatusCode();
                return AddExportResultType.ADDED;
            }
            catch (Exception ex)
            {
                Log.DebugException("CreateExport Failed.", ex);
                // Classifies failures by message text alone: any exception whose lower-cased
                // message contains "directory" becomes FAILURE_DIRECTORY_INVALID, and every other
                // one becomes FAILURE_OTHER.
                if (ex.Message.ToLower().Contains("directory"))
                {
                    return AddExportResultType.FAILURE_DIRECTORY_INVALID;
                }
                else
                {
                    return AddExportResultType.FAILURE_OTHER;
                }
            }
        }

        /// <summary>
        /// Overload for exports to an alternate location. It follows the same steps as the other
        /// AddExport but uses the link that HasAddExportToPermission caches.
        /// </summary>
        public async Task<AddExportResultType> AddExport(ISerNewExportTo serNewExportTo)
        {
            if (serNewExportTo == null)
            {
                return AddExportResultType.FAILURE_NULL_DATA;
            }
            // The permission check fills _addExportToLink; both conditions must pass before
            // posting.
            if (!(await HasAddExportToPermission()) || string.IsNullOrEmpty(_addExportToLink))
            {
                Log.Info("ERROR! CreateExport Failed: Does the user have permission to create an export?");
                return AddExportResultType.FAILURE_PERMISSION;
            }
            try
            {
                var serializableNewExportTo = serNewExportTo.ToSerNewExportTo();
                var result = await Client.PostSerenityResourceAsync(_addExportToLink, serializableNewExportTo);
                result.EnsureSuccessStatusCode();
                return AddExportResultType.ADDED;
            }
            catch (Exception ex)
            {
                Log.DebugException("CreateExportTo Failed.", ex);
                // Same message-based classification as the other overload, so a server error
                // mentioning a directory becomes FAILURE_DIRECTORY_INVALID.
                if (ex.Message.ToLower().Contains("directory"))
                {
                    return AddExportResultType.FAILURE_DIRECTORY_INVALID;
                }
                else
                {
                    return AddExportResultType.FAILURE_OTHER;
                }
            }
        }

        /// <summary>
        /// Returns the exports collection resource fetched with count 0, or null when the link is
        /// missing or the request fails.
        /// </summary>
        public async Task<ISerExports> GetExportsAsync()
        {
            return (await ActOnOptionalLinkAsync<ISerExports>(CommonRels.EXPORTS, async exportsLink =>
            {
                ISerExports exportSettings = null;
                try
                {
                    exportSettings = await Client.GetSerenityResourceAsync<SerExports>(exportsLink, new Dictionary<string, string> { { "count", "0" } });
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to get export settings", e);
                }
                return exportSettings;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Loads the exports through SerAsyncCollection with the user relation embedded. It then
        /// fills each clip's data source name and number from the caller's dataSources, matched by
        /// ID.
        /// </summary>
        public async Task<IList<ISerExport>> GetExportsAsync(IEnumerable<ISerDataSource> dataSources, bool trash = false)
        {
            return (await ActOnOptionalLinkAsync(CommonRels.EXPORTS, async link =>
            {
                var exports = new List<ISerExport>();
                try
                {
                    // Embeds the user relation so each export carries its user without a further
                    // request.
                    var queryParams = new Dictionary<string, string> { { "embed", @"{""/dranetia/rel/user"":{}}" } };
                    if (trash)
                    {
                        // Added only when trash is true, so the value sent is always
                        // bool.ToString() of true, "True"; when trash is false the parameter is
                        // omitted.
                        queryParams.Add("_trash", trash.ToString());
                    }
                    IAsyncCollection<ISerExport> serExports = new SerAsyncCollection<ISerExport, SerExports, SerExport>(Client, link, queryParams);
                    await serExports.LoadAsync();
                    // Copied to a list once so the lookups below do not enumerate the caller's
                    // sequence again per clip; a null dataSources throws here and ends in the
                    // catch with an empty result.
                    var serDataSourceList = dataSources.ToList();

                    // Each item is cast to the concrete SerExport, because the clip setters used
                    // below are reached through that type.
                    foreach (SerExport serExport in serExports)
                    {
                        // Populate data source names for each clip
                        foreach (var clip in serExport.ExportClips)
                        {
                            // Linear search per clip; for example, a clip with DataSourceId "7"
                            // takes the name and number of the first data source whose ID is "7",
                            // and is left unchanged if none match.
                            var dataSource = serDataSourceList?.FirstOrDefault(t => t.ID == clip.DataSourceId);
                            if (dataSource != null)
                            {
                                clip.DataSourceName = dataSource.Name;
                                clip.DataSourceNumber = dataSource.Number;
                            }
                        }
                        exports.Add(serExport);
                    }
                    return exports;
                }
                catch (Exception e)
                {
                    Log.DebugException("GetExportsAsync failed.", e);
                }
                // After an exception, exports added before the failure are still returned, so the
                // list may be partial.
                return exports;
            })).ValueOr(new List<ISerExport>());
        }

        /// <summary>
        /// Returns null for a null request, a missing estimate permission or a failed call;
        /// otherwise it posts the request to the cached estimate link.
        /// </summary>
        public async Task<ISerExportEstimate> GetExportEstimateAsync(ISerEstimateExportRequest estimateExportRequest)
        {
            if (estimateExportRequest == null)
            {
                return null;
            }
            // HasAddEstimateExportRequestPermissionAsync fills _estimateLink; without it there is
            // nowhere to post.
            if (!(await HasAddEstimateExportRequestPermissionAsync()) || string.IsNullOrEmpty(_estimateLink))
            {
                Log.Info("ERROR! GetExportEstimate Failed: Does the user have permission to add an estimate export request?");
                return null;
            }
            try
            {
                // Posts the request and deserializes the response body as the estimate.
                return await Client.PostAndGetSerenityResourceAsync<ISerEstimateExportRequest, SerExportEstimate>(_estimateLink, estimateExportRequest);
            }
            catch (Exception e)
            {
                Log.DebugException("Unable to get export estimate", e);
                return null;
            }
        }

        /// <summary>
        /// Caches the add-device action link found on the devices collection; a cached link returns
        /// true without a request.
        /// </summary>
        public async Task<bool> HasAddDevicePermission()
        {
            if (_addDeviceLink.HasValue())
            {
                return true;
            }
            return (await ActOnOptionalLinkAsync(CommonRels.DEVICES, async devicesLink =>
            {
                try
                {
                    SerDevices devices = await Client.GetSerenityResourceAsync<SerDevices>(devicesLink, new Dictionary<string, string> { { "count", "0" } });
                    if (devices.AddDeviceLink.HasValue())
                    {
                        _addDeviceLink = devices.AddDeviceLink;
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("User does not have permission to add device.", e);
                }

                // Reached when the link is absent or the fetch threw, so the cache is cleared and
                // the next call asks the server again.
                _addDeviceLink = null;
                return false;
            })).ValueOr(false);
        }

        /// <summary>
        /// True when at least one device matches queryParams; any failure, including an empty
        /// result from a failed lookup, reads as "does not exist".
        /// </summary>
        private async Task<bool> DoesDeviceAlreadyExistByParams(Dictionary<string, string> queryParams)
        {
            try
            {
                return (await GetDevicesByParams(queryParams)).Any();
            }
            catch (Exception e)
            {
                Log.DebugException("Check if device already exists failed.", e);
            }
            return false;
        }

        /// <summary>
        /// Issues a single request with the caller's parameters and returns only the items of that
        /// response, with no paging.
        /// </summary>
        public async Task<IList<ISerDevice>> GetDevicesByParams(Dictionary<string, string> queryParams)
        {
            // A missing devices link or a failed request becomes null, which the trailing
            // null-coalescing turns into an empty list.
            return (await ActOnOptionalLinkAsync(CommonRels.DEVICES, async link =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerDevices>(link, queryParams);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unable to retrieve device list from server.", ex);
                }
                return null;
            })).ValueOrDefault?.Items.Cast<ISerDevice>().ToList() ?? new List<ISerDevice>();
        }

        /// <summary>
        /// Same single-request pattern as GetDevicesByParams, applied to the data sources relation.
        /// </summary>
        public async Task<IList<ISerDataSource>> GetDataSourcesByParams(Dictionary<string, string> queryParams)
        {
            return (await ActOnOptionalLinkAsync(CommonRels.DATA_SOURCES, async link =>
            {
                try
                {
                    return await Client.GetSerenityResourceAsync<SerDataSources>(link, queryParams);
                }
                catch (Exception ex)
                {
                    Log.DebugException("Unable to retrieve device list from server.", ex);
                }
                return null;
            })).ValueOrDefault?.Items.Cast<ISerDataSource>().ToList() ?? new List<ISerDataSource>();
        }

        /// <summary>
        /// Gets list of all devices.
        /// </summary>
        /// <param name="deviceID">Device ID to get. If null/empty, all devices are queried.</param>
        /// <param name="typeFilter">Type of device to get. If null, no filtering is done by type</param>
        /// <param name="embedOptions">Additional options indicating data to be populated</param>
        /// <param name="pageCallback">Callback that's called each time devices are paged in</param>
        /// <param name="pageSize">Number of devices to request per page</param>
        /// <param name="tags">The tags for filtering the devices by the tag name.</param>
        /// <param name="allTags">All of the tags for filtering the devices by tag ID. If the tags is null and allTags is not null, ignore the tags</param>
        /// <param name="queryBySystemID">
        /// Determines whether the query will filter the devices by the logged in user's system ID.
        /// Defaults to false. It is intended to be set it to true when plugins want to get a device list that the user has permission to see,
        /// because looking up devices in other, unauthorized systems, would result in a server error.
        /// </param>
        /// <returns>List of all devices.</returns>
        public async Task<IList<ISerDevice>> GetDevicesAsync(string deviceID = null, DeviceType? typeFilter = null, DeviceEmbedOptions embedOptions = DeviceEmbedOptions.None, Func<Utils.PageData<ISerDevice>, bool> pageCallback = null, int pageSize = 100, IList<string> tags = null, IList<ISerTag> allTags = null, bool queryBySystemID = false)
        {
            // Starts from the tag filter parameters built for this API version, then adds paging,
            // sorting and the optional filters.
            var queryParams = new TagParams(tags, allTags, ApiVersion).Get();
            queryParams.Add("count", pageSize.ToString());
            queryParams.Add("sort", SORT_NAME_ASC); // sort by name.
            if (!string.IsNullOrEmpty(deviceID))
            {
                queryParams.Add("id", deviceID);
            }
            if (typeFilter != null)
            {
                // Sends the enum-member string of the device type, not its numeric value.
                queryParams.Add("type", ((DeviceType)typeFilter).GetEnumMemberValue());
            }
            if (queryBySystemID)
            {
                // Restricts results to devices of this system by its ID.
                queryParams.Add("_system_id", ID);
            }

            //EmbedOptions
            if (embedOptions != DeviceEmbedOptions.None)
            {
                // Each set flag adds one relation to the embed parameter; for example, DataSources
                // | License embeds only the data sources and license relations.
                var embedParams = SerEmbedParamsHelper.NewBuilder()
                    .EmbedIf(embedOptions.HasFlag(DeviceEmbedOptions.DataSources), CommonRels.DATA_SOURCES)
                    .EmbedIf(embedOptions.HasFlag(DeviceEmbedOptions.AccessPoints), "/dranetia/rel/access_points")
                    .EmbedIf(embedOptions.HasFlag(DeviceEmbedOptions.AlarmInputs), CommonRels.ALARM_INPUTS)
                    .EmbedIf(embedOptions.HasFlag(DeviceEmbedOptions.RelayOutputs), CommonRels.RELAY_OUTPUTS)
                    .EmbedIf(embedOptions.HasFlag(DeviceEmbedOptions.License), CommonRels.LICENSE)
                    .ToEmbedParameter();

                queryParams.Add("embed", embedParams);
            }
            return (await ActOnOptionalLinkAsync(CommonRels.DEVICES, async devicesLink =>
            {
                var devices = new List<ISerDevice>();
                try
                {
                    var pageIndex = 0;
                    // Follows next links until none remain; the same queryParams are sent with
                    // every page request.
                    while (!string.IsNullOrWhiteSpace(devicesLink))
                    {
                        var devicesPage = new List<ISerDevice>();
                        var response = await Client.GetSerenityResourceAsync<SerDevices>(devicesLink, queryParams);
                        if (response.Items != null)
                        {
                            // Gives each device, and each embedded data source, this system's
                            // client so later calls on those objects can reach the server.
                            foreach (SerDevice serDevice in response.Items)
                            {
                                // Pass the api client to the device
                                serDevice.Client = Client;

                                //Pass the api client to the datasource
                                if (serDevice.EmbeddedDataSources != null)
                                {
                                    foreach (var ds in serDevice.EmbeddedDataSources)
                                    {
                                        ((SerDataSource)ds).Client = Client;
                                    }
                                }

                                devices.Add(serDevice);
                                devicesPage.Add(serDevice);
                            }
                        }
                        // Save next link if we have one
                        if (response.CollectionHeader != null &&
                            response.CollectionHeader.NextLink != devicesLink)
                        {
                            devicesLink = response.CollectionHeader.NextLink;
                        }
                        else
                        {   // No next link
                            devicesLink = null;
                        }
                        if (pageCallback != null)
                        {   // Call callback if one is set
                            // The callback gets this page's devices, the running total, the
                            // server's total if one was reported, and the next link (null on the
                            // last page); returning false stops paging early and keeps what was
                            // collected.
                            if (!pageCallback(new Utils.PageData<ISerDevice>(devicesPage, devices.Count, response.CollectionHeader?.TotalItems, devicesLink)))
                            {
                                break;
                            }
                        }
                        pageIndex++;
                    }
                }
                catch (Exception ex)
                {
                    // Devices gathered before an exception are still returned, so a failure
                    // mid-paging yields a partial list.
                    Log.DebugException("Unable to retrieve device list from server.", ex);
                }
                return devices;
            })).ValueOr(new List<ISerDevice>());
        }

        /// <summary>
        /// Looks up UI and Monitor devices, optionally filtered to one workstation IP and, unless
        /// ignoreSystemID is set, to this system.
        /// </summary>
        public async Task<IList<ISerDevice>> GetUIAndMonitorDevicesAsync(string workstationIp = null, bool ignoreSystemID = false)
        {
            Dictionary<string, string> queryParams = null;
            queryParams = new Dictionary<string, string>();
            // The q filter lists both type values in one "type eq" clause, built from the
            // enum-member strings of UI and Monitor.
            queryParams.Add("q", $"type eq '{DeviceType.UI.GetEnumMemberValue()}','{DeviceType.Monitor.GetEnumMemberValue()}'");
            if (workstationIp != null)
            {
                queryParams["ip"] = workstationIp;
            }
            if (!ignoreSystemID)
            {
                // Indexer assignment, so the key is set without clashing with any existing entry.
                queryParams["_system_id"] = ID;
            }

            return await GetDevicesByParams(queryParams);
        }

        /// <summary>
        /// Checks by name for an existing UI or Monitor device without any system ID filter; a null
        /// or empty name returns false without calling the server.
        /// </summary>
        public async Task<bool> DoesUIOrMonitorDeviceAlreadyExist(string workstationName)
        {
            Dictionary<string, string> queryParams = null;
            if (workstationName.HasValue())
            {
                queryParams = new Dictionary<string, string>();
                queryParams.Add("q", $"type eq '{DeviceType.UI.GetEnumMemberValue()}','{DeviceType.Monitor.GetEnumMemberValue()}'");
                queryParams["name"] = workstationName;
                return await DoesDeviceAlreadyExistByParams(queryParams);
            }
            return false;
        }
    }
}
