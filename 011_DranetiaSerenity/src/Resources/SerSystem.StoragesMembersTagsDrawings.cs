/*
 * Fetches the system's related server resources (data storages, members, tags, data sources, roles
 * and drawings) and creates new devices. Most methods go through ActOnOptionalLinkAsync with a
 * relation name, build query parameters inside the lambda, and call Client to get a typed resource
 * or page through a collection with RequestPager. The wrapper that comes back is unwrapped with
 * ValueOr or ValueOrDefault, so callers get an empty list, zero or null in place of a value.
 * Lambdas that catch exceptions log them and return null, an empty list or zero instead of
 * rethrowing. The shared state is Client, ID, Links and the DataStorages collection, which
 * SetDataStorages replaces.
 */
using Dranetia.Phoenix.Common;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using static Dranetia.Phoenix.Common.Extensions.StringExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Paging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    internal partial class SerSystem : ModifiableResource, ISerSystemInternal
    {
        /// <summary>
        /// Builds the data storage query and sends one request for the collection. With the
        /// defaults (no id, includeEdge false, restrictAggregatedDevices false) the query holds
        /// only the embed, the advanced filter excluding edge storages, and whatever the
        /// commissioned-only filter adds. Embedded devices get this system's Client before the
        /// items are returned as interfaces.
        /// </summary>
        public async Task<IList<ISerDataStorage>> GetDataStoragesAsync(string dataStorageId = null, bool includeEdge = false, bool restrictAggregatedDevices = false)
        {
            var dstorages = await ActOnOptionalLinkAsync("/dranetia/rel/data_storages", async link =>
            {
                List<ISerDataStorage> dataStorageList = null;

                try
                {
                    // Asks the server to embed each storage's device and drivers relations, so
                    // item.EmbeddedDevice is available in the loop below without further requests.
                    var queryParams = new Dictionary<string, string>
                    {
                        {"embed", "{\"/dranetia/rel/device\":{},\"/dranetia/rel/drivers\":{}}"}
                    };

                    if(!string.IsNullOrEmpty(dataStorageId))
                    {
                        queryParams.Add("id", dataStorageId);
                    }
                    // Edge storages are filtered out on the server unless the caller asks for
                    // them; the filter is an advanced-filter expression, not a plain field match.
                    if (!includeEdge)
                    {
                        queryParams.Add(SerConstants.ADVANCED_FILTER, "(type ne 'edge')");
                    }
                    // Limits results to storages tied to this system's ID rather than to
                    // aggregated devices.
                    if (restrictAggregatedDevices)
                    {
                        queryParams.Add("_system_id", ID);
                    }
                    // The commissioned-only filter is applied after the caller's options, so it is
                    // present in every query this method sends.
                    SerDataStorages.AddCommissionedOnlyFilter(queryParams);
                    var dataStorage = await Client.GetSerenityResourceAsync<SerDataStorages>(link, queryParams);
                    if (dataStorage?.Items != null)
                    {
                        // Only embedded devices whose runtime type is SerDevice get the Client
                        // assigned; other implementations and missing embeds are skipped by the
                        // null check.
                        foreach (var item in dataStorage.Items)
                        {
                            var searchDevice = item.EmbeddedDevice as SerDevice;
                            if (searchDevice != null)
                            {
                                searchDevice.Client = Client;
                            }
                        }

                        // Items are only converted when the response and its Items are non-null;
                        // otherwise dataStorageList stays null.
                        dataStorageList = dataStorage.Items.Cast<ISerDataStorage>().ToList();
                    }
                }
                catch (Exception e)
                {
                    // Any failure, including a permission error, is logged at info level and the
                    // lambda returns null instead of throwing.
                    Log.InfoException("User may have lost permission to this datastorage.", e);
                }

                return dataStorageList;
            });

            return dstorages.ValueOr(new List<ISerDataStorage>());
        }
            /// <summary>
            /// Posts a new device to the add-device link and turns the outcome into a
            /// SerenityResponse instead of throwing. A device without an Id is rejected before any
            /// request. The returned object is filled by one of three paths: the permission branch,
            /// the SerenityException handler, or the finally block when an HTTP response came back.
            /// </summary>
            public async Task<SerenityResponse> AddDevice(ISerNewDevice newDevice)
            {
                SerenityResponse serenityResponse = new SerenityResponse();

                // Precondition: the new device must carry an Id; the ArgumentNullException is
                // thrown outside the try, so it reaches the caller.
                if (!newDevice.Id.HasValue())
                {
                    throw new ArgumentNullException("Id", "Device ID must be set!");
                }

                HttpResponseMessage response = null;

                try
                {
                    // The post is sent only if the permission check passes and the add-device link
                    // is set; otherwise an Unauthorized response is built locally without
                    // contacting the server.
                    if (await HasAddDevicePermission() && _addDeviceLink.HasValue())
                    {
                        response = await Client.PostSerenityResourceAsync(_addDeviceLink, newDevice);
                    }
                    else
                    {
                        serenityResponse.Code = SerenityCode.Unauthorized;
                        serenityResponse.HttpCode = HttpStatusCode.Unauthorized;
                        serenityResponse.Message = "User does not have permission to create a device.";
                        serenityResponse.IsSuccess = false;

                        Log.Debug("AddDevice Failed: Does the user have permission to create an device?");
                    }
                }
                catch (SerenityException serEx)
                {
                    Log.DebugException($"AddDevice failed: {serEx.HttpCode} {serEx.SerenityError}", serEx);
                    serenityResponse.ErrorField = serEx.SerenityError?.Field;
                    serenityResponse.HttpCode = serEx.HttpCode;
                    serenityResponse.Message = serEx.Message;
                    serenityResponse.Code = serEx.Code;
                    serenityResponse.IsSuccess = false;
                }
                catch (Exception e)
                {
                    Log.DebugException("AddDevice failed", e);
                }
                finally
                {
                    // finally runs after either handler. response is assigned only when the post
                    // returns, so when the post throws it is still null and the values set above
                    // remain.
                    if (response == null)
                    {
                        Log.Debug("AssignDevices failed. Response is null.");
                    }
                    else
                    {
                        // When a response exists its status decides success. For example, 201
                        // Created gives IsSuccess true, while 204 NoContent passes
                        // IsSuccessStatusCode but is neither OK nor Created, so IsSuccess is
                        // false.
                        serenityResponse.Code = SerenityCode.None;
                        serenityResponse.HttpCode = response.StatusCode;
                        serenityResponse.Message = response.ReasonPhrase;
                        serenityResponse.IsSuccess = response.IsSuccessStatusCode &&
                                                           (response.StatusCode == HttpStatusCode.OK ||
                                                            response.StatusCode == HttpStatusCode.Created);
                    }
                }
            
               return serenityResponse;
           }
           /// <summary>
           /// Gets the discovery resource in two steps. It first reads the devices collection with
           /// count=0 to get its DiscoveryLink, then fetches SerDiscovery from that link. It
           /// returns null when the devices collection has no discovery link or when either request
           /// throws.
           /// </summary>
           public async Task<ISerDiscovery> GetDiscovery()
           {
               var result = await ActOnOptionalLinkAsync("/dranetia/rel/devices", async devicesLink =>
               {
                   try
                   {
                       var queryParams = new Dictionary<string, string>();
                       queryParams.Add("count", "0");

                       var devices = await Client.GetSerenityResourceAsync<SerDevices>(devicesLink, queryParams);
                       var discoveredLink = devices.DiscoveryLink;
                       if (discoveredLink != null)
                       {
                           return await Client.GetSerenityResourceAsync<SerDiscovery>(discoveredLink);
                       }
                   }
                   catch (Exception e)
                   {
                       Log.DebugException("Error attempting to get discovery resource.", e);
                   }

                   return null;
               });

               return result.ValueOrDefault;
           }

        /// <summary>
        /// Disposes each owned component that is not null; the null-conditional calls let Dispose
        /// run on a partly set-up system.
        /// </summary>
        public void Dispose()
        {
            Client?.Dispose();
            BookmarkManager?.Dispose();
            Events?.Dispose();
            Situations?.Dispose();
        }
        /// <summary>
        /// Reads the members collection with count=0, so the result is the collection resource
        /// itself rather than its items. Errors are logged and the result is null.
        /// </summary>
        public async Task<ISerMembers> GetMembersLinksAsync()
        {
            var members = await ActOnOptionalLinkAsync("/dranetia/rel/members", async membersLink =>
            {
                try
                {
                    var queryParams = new Dictionary<string, string>();
                    queryParams.Add("count", "0");

                    return await Client.GetSerenityResourceAsync<SerMembers>(membersLink, queryParams);
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve members from the server.", e);
                }

                return null;
            });

            return members.ValueOrDefault;
        }

        /// <summary>
        /// Fetches the members collection without paging parameters and returns its Items. On
        /// failure it returns null from the lambda, and the caller's fallback is an empty list.
        /// </summary>
        public async Task<List<ISerMember>> GetMembersAsync()
        {
            var restrictedMemberList = await ActOnOptionalLinkAsync("/dranetia/rel/members", async link =>
            {
                List<ISerMember> members = null;

                try
                {
                    var restrictedMembers = await Client.GetSerenityResourceAsync<SerMembers>(link);
                    members = restrictedMembers.Items.Cast<ISerMember>().ToList();
                }
                catch (Exception e)
                {
                    Log.InfoException("GetMembersAsync failed.", e);
                }

                return members;
            });

            return restrictedMemberList.ValueOr(new List<ISerMember>());
        }

        /// <summary>
        /// Builds the member URL by appending '/' and the id to the members link. With no try/catch
        /// in this lambda, errors from the request are not handled here as they are in the list
        /// methods.
        /// </summary>
        public async Task<ISerMember> GetMemberByIdAsync(string memberId)
        {
            var restrictedMemberList = await ActOnOptionalLinkAsync("/dranetia/rel/members", async link =>
            {
                return await Client.GetSerenityResourceAsync<SerMember>(link + '/' + memberId);
            });

            return restrictedMemberList.ValueOrDefault;
        }

        /// <summary>
        /// Addresses a member by host and port in the path. For example, host "alpha" and port 8080
        /// give "{link}/host/alpha/port/8080". hostAddress is placed in the path as given.
        /// </summary>
        public async Task<ISerMember> GetMemberByHostAsync(string hostAddress, int hostPort)
        {
            var restrictedMemberList = await ActOnOptionalLinkAsync("/dranetia/rel/members", async link =>
            {
                return await Client.GetSerenityResourceAsync<SerMember>($"{link}/host/{hostAddress}/port/{hostPort}");
            });

            return restrictedMemberList.ValueOrDefault;
        }

        /// <summary>
        /// Counts members without downloading them: the count=0 request returns the collection
        /// header, whose TotalItems is the total. A missing response or header gives 0, and so does
        /// a failed request, which is logged as a warning.
        /// </summary>
        public async Task<int> GetMembersCountAsync()
        {
            var membersCountResult = await ActOnOptionalLinkAsync<int>("/dranetia/rel/members", async (link) =>
            {
                int membersCount = 0;
                try
                {
                    var embed = new Dictionary<string, string>();
                    embed.Add("count", "0");
                    var members = await Client.GetSerenityResourceAsync<SerMembers>(link, embed);
                    membersCount = members?.CollectionHeader?.TotalItems ?? 0;
                }
                catch (Exception e)
                {
                    Log.WarnException("GetMembersCountAsync failed.", e);
                }
                return membersCount;
            });

            return membersCountResult.ValueOr(0);
        }

        /// <summary>
        /// Pages through every tag with RequestPager and gives each page to pageCallback if one is
        /// supplied. A null queryParams is replaced so the pager always gets a dictionary. On
        /// failure the lambda returns null and the caller's fallback is an empty list.
        /// </summary>
        public async Task<IList<ISerTag>> GetTagsAsync(Dictionary<string, string> queryParams = null, PageCallback<ISerTag> pageCallback = null)
        {
            if (queryParams == null)
            {
                queryParams = new Dictionary<string, string>();
            }

            var tagList = await ActOnOptionalLinkAsync("/dranetia/rel/tags", async (link) =>
            {
                List<ISerTag> results = null;
                try
                {
                    var tagPager = new RequestPager<SerTag, ISerTag, SerTags>(Client, link, queryParams, true, pageCallback);
                    var allItems = await tagPager.PageAllData();
                    results = allItems.Cast<ISerTag>().ToList();
                }
                catch(Exception e)
                {
                    Log.InfoException("Unable to retrieve tag list from server.", e);
                }
                return results;
            });

            return tagList.ValueOr(new List<ISerTag>());
        }

        /// <summary>
        /// A method to get all commissioned data sources.
        /// </summary>
        /// <param name="refresh">Used to indicate if new data should be fetched from server</param>
        /// <param name="pageCallback">
        /// A callback to gather the fetched data sources in pages.
        /// Stop Processing data sources if the callback returned false
        /// </param>
        /// <returns>A list of data sources</returns>
        public async Task<IList<ISerDataSource>> GetAllDataSourcesAsync(bool refresh, Func<PageData<ISerDataSource>, bool> pageCallback = null)
        {
            // Adds the commissioned-only filter and hands off to the link-based
            // GetAllDataSourcesAsync overload, passing refresh and the callback through.
            var dataSourcesResult = await ActOnOptionalLinkAsync("/dranetia/rel/data_sources", async (link) =>
            {
                var queryParams = new Dictionary<string, string>();
                SerDataSources.AddCommissionedOnlyFilter(queryParams);
                return await GetAllDataSourcesAsync(link, queryParams, refresh, pageCallback);
            });

            return dataSourcesResult.ValueOr(new List<ISerDataSource>());
        }

        /// <summary>
        /// Same as the refresh path above but also filters on folder tags. bool.ToString() produces
        /// "True" or "False", so the parameter is sent capitalised (for example
        /// has_folder_tags=True). Refresh is always true here.
        /// </summary>
        private async Task<IList<ISerDataSource>> GetAllDataSourcesWithFolderTagRelationAsync(bool inFolderTag, Func<PageData<ISerDataSource>, bool> pageCallback = null)
        {
            var dataSourcesResult = await ActOnOptionalLinkAsync("/dranetia/rel/data_sources", async (link) =>
            {
                var queryParams = new Dictionary<string, string>();
                queryParams.Add("has_folder_tags", inFolderTag.ToString());
                SerDataSources.AddCommissionedOnlyFilter(queryParams);
                return await GetAllDataSourcesAsync(link, queryParams, true, pageCallback);
            });

            return dataSourcesResult.ValueOr(new List<ISerDataSource>());
        }

        /// <summary>
        /// Returns an observable of pages backed by a ReplaySubject, so subscribers that attach
        /// after pages have arrived still receive all of them. The request starts when this method
        /// is called, not on subscription. The callback always returns true, so paging is never
        /// stopped early. The task is passed to ObservableResult alongside the subject.
        /// </summary>
        public ObservableResult<ISerDataSource> GetLoadDataSourcesFolderTagQuery(bool withFolderTags)
        {
            var subject = new ReplaySubject<PageData<ISerDataSource>>();
            var dataSourcesRequest = GetAllDataSourcesWithFolderTagRelationAsync(withFolderTags, pageData =>
            {
                subject.OnNext(pageData);
                return true;
            });
            IList<Task<IList<ISerDataSource>>> requests = new List<Task<IList<ISerDataSource>>>();
            requests.Add(dataSourcesRequest);
            return new ObservableResult<ISerDataSource>(subject, requests);
        }

        /// <summary>
        /// A method to get all data sources with specific filtering
        /// </summary>
        /// <param name="dataSourceId">used to retrieve a single ID</param>
        /// <param name="embedStorageDetails">Indicates whether or not we should embed storage details in the request</param>
        /// <param name="pageCallback">
        /// A callback to gather the fetched data sources in pages.
        /// Stop Processing data sources if the callback returned false
        /// </param>
        /// <returns>A list of data sources</returns>
        public async Task<IList<ISerDataSource>> GetAllDataSourcesAsync(
            string dataSourceId = null,
            bool embedStorageDetails = false,
            IList<string> tags = null,
            Func<PageData<ISerDataSource>, bool> pageCallback = null,
            int pageSize = 100,
            IList<ISerTag> allTags = null,
            bool restrictAggregatedDevices = true,
            string type = null,
            bool refresh = true,
            bool commissionedOnly = false)
        {
            // Builds the query from the tag parameters, then adds the type, system, page size,
            // embed, id and commissioned options before delegating to the link-based overload.
            var dataSourcesResult = await ActOnOptionalLinkAsync("/dranetia/rel/data_sources", async (link) =>
            {
                // create query params
                var queryParams = new TagParams(tags, allTags, ApiVersion).Get();
                // Only "video" and "audio" (exact, case-sensitive) add a type filter; any other
                // non-null value is ignored and all types are returned.
                if (type != null)
                {
                    if (string.Equals(type, "video"))
                    {
                        queryParams.Add("type", "video");
                    }
                    else if (string.Equals(type, "audio"))
                    {
                        queryParams.Add("type", "audio");
                    }
                }

                // Defaults to true here, unlike GetDataStoragesAsync, so data sources are limited
                // to this system's ID unless the caller opts out.
                if (restrictAggregatedDevices)
                {
                    queryParams.Add("_system_id", ID);
                }

                // pageSize sets the count of items requested per page; the default is 100.
                queryParams.Add("count", pageSize.ToString());

                // add filtering options
                if (embedStorageDetails)
                {
                    // The indexer is used rather than Add, so any embed already set by TagParams
                    // is replaced rather than causing a duplicate-key error. Storage details add
                    // the data_storages relation to the device and member embeds.
                    queryParams["embed"] = "{\"/dranetia/rel/device\":{}, \"/dranetia/rel/member\":{}, \"/dranetia/rel/data_storages\":{}}";
                }
                else
                {
                    queryParams["embed"] = "{\"/dranetia/rel/device\":{}, \"/dranetia/rel/member\":{}}";
                }
                if (!string.IsNullOrEmpty(dataSourceId))
                {
                    queryParams.Add("id", dataSourceId);
                }
                // The commissioned flag is only added when asked for and not already present,
                // which avoids a duplicate key if TagParams supplied one.
                if (commissionedOnly && !queryParams.ContainsKey("commissioned"))
                {
                    queryParams.Add("commissioned", "true");
                }
                return await GetAllDataSourcesAsync(link, queryParams, refresh, pageCallback);
            });

            return dataSourcesResult.ValueOr(new List<ISerDataSource>());
        }

        /// <summary>
        /// Looks up a storage in the locally held DataStorages collection, not on the server. Null
        /// or empty ids return null immediately. If a load is in progress and awaitLocalLoad is
        /// true, it waits for LoadAsync(false) first; otherwise it searches whatever is loaded so
        /// far. The match is case-sensitive ordinal, and the first hit wins.
        /// </summary>
        public async Task<ISerDataStorage> GetDataStorageAsync(string dataStorageID, bool awaitLocalLoad)
        {
            if (string.IsNullOrEmpty(dataStorageID))
                return null;

            if (DataStorages.IsLoading && awaitLocalLoad)
                await DataStorages.LoadAsync(false);

            return DataStorages.FirstOrDefault(ds => string.Equals(ds.ID, dataStorageID));
        }
        /// <summary>
        /// Replaces the DataStorages collection with a new one using the data_storages link and the
        /// commissioned-only filter. The old collection is disposed first. If the link is missing,
        /// TryGetValue leaves link null and that null is passed to the new collection. The work is
        /// synchronous, so a completed task is returned.
        /// </summary>
        protected virtual Task SetDataStorages()
        {
            string link;
            Links.TryGetValue("/dranetia/rel/data_storages", out link);
            DataStorages?.Dispose();
            var filterParams = new Dictionary<string, string>();
            SerDataStorages.AddCommissionedOnlyFilter(filterParams);
            DataStorages = new SerAsyncCollection<ISerDataStorage, SerDataStorages, SerDataStorage>(Client, link, filterParams);
            return Task.FromResult(true);
        }
        /// <summary>
        /// Adds name-ascending sorting to the caller's dictionary and delegates with no page
        /// callback. The caller's dictionary is modified, and when it is a Dictionary that already
        /// holds the sort key, Add throws.
        /// </summary>
        public async Task<List<ISerRole>> GetRolesAsync(IDictionary<string, string> queryParams)
        {
            if (queryParams == null)
            {
                queryParams = new Dictionary<string, string>();
            }

            queryParams.Add(SerConstants.SORT, SORT_NAME_ASC);
            return await GetRolesAsync(null, queryParams);
        }

        /// <summary>
        /// Embeds privilege users for each role, optionally narrows to one id, and sorts by name
        /// before paging through the roles with the given callback.
        /// </summary>
        public async Task<List<ISerRole>> GetRolesWithPrivilegesAsync(Func<PageData<ISerRole>, bool> pageCallback = null, string roleId = null)
        {
            IDictionary<string, string> queryParams = new Dictionary<string, string>
            {
                { "embed", EMBED_PRIVILEGE_USERS }
            };

            if(!string.IsNullOrEmpty(roleId))
            {
                queryParams.Add("id", roleId);
            }

            queryParams.Add(SerConstants.SORT, SORT_NAME_ASC);
            return await GetRolesAsync(pageCallback, queryParams);
        }

        /// <summary>
        /// Queries roles by name and returns the first item, or null when the request fails and the
        /// error is logged.
        /// </summary>
        public async Task<ISerRole> GetRoleByNameAsync(string roleName)
        {
            var roleListOpt = await ActOnOptionalLinkAsync("/dranetia/rel/roles", async (link) =>
            {
                try
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>
                    {
                        {"name", roleName}
                    };

                    var redactedRoles = await Client.GetSerenityResourceAsync<SerRoles>(link, queryParams);
                    // When several roles match, only the first in server order is returned.
                    return redactedRoles.Items.Cast<ISerRole>().ToList().FirstOrDefault();
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve role from server.", e);
                }

                return null;
            });

            return roleListOpt.ValueOrDefault;
        }

        /// <summary>
        /// Same as the name lookup but filters on id; the first match or null is returned.
        /// </summary>
        public async Task<ISerRole> GetRoleById(string roleId)
        {
            var roleListOpt = await ActOnOptionalLinkAsync("/dranetia/rel/roles", async (link) =>
            {
                try
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>
                    {
                        {"id", roleId}
                    };

                    var redactedRoles = await Client.GetSerenityResourceAsync<SerRoles>(link, queryParams);
                    return redactedRoles.Items.Cast<ISerRole>().ToList().FirstOrDefault();
                }
                catch (Exception e)
                {
                    Log.DebugException("Unable to retrieve role from server.", e);
                }

                return null;
            });

            return roleListOpt.ValueOrDefault;
        }

        /// <summary>
        /// Starts from the standard valid-drawing parameters in a new dictionary, adds the caller's
        /// parameters after them, and then delegates to GetDrawingsAsync with the callback.
        /// </summary>
        public Task<IList<ISerDrawing>> GetValidDrawingsAsync(
            PageCallback<ISerDrawing> pageCallback = null,
            IDictionary<string, string> queryParams = null)
        {
            //Set the standard drawing params first but allow the end user to override if needed
            IDictionary<string, string> combinedParams = new Dictionary<string, string>();
            // The defaults are added to a dictionary created here, so the additions are made to
            // combinedParams and not to SerDrawings.ValidDrawingParams itself.
            combinedParams.AddRange(SerDrawings.ValidDrawingParams);

            if (queryParams != null)
            {
                combinedParams.AddRange(queryParams);
            }

            return GetDrawingsAsync(pageCallback, combinedParams);
        }

        /// <summary>
        /// Pages through all drawings with RequestPager, passing each page to the callback. Unlike
        /// the tag lookup, a failure is logged as a warning and yields an empty list rather than
        /// null.
        /// </summary>
        public async Task<IList<ISerDrawing>> GetDrawingsAsync(
            PageCallback<ISerDrawing> pageCallback = null,
            IDictionary<string, string> queryParams = null)
        {
            var drawingsLinkReq = await ActOnOptionalLinkAsync("/dranetia/rel/drawings", async link =>
            {
                List<ISerDrawing> results;
                try
                {
                    var drawingPager = new RequestPager<SerDrawing, ISerDrawing, SerDrawings>(Client, link, queryParams, true, pageCallback);
                    var allDrawings = await drawingPager.PageAllData();

                    results = allDrawings.Cast<ISerDrawing>().ToList();
                }
                catch (Exception e)
                {
                    Log.WarnException("Unable to retrieve drawing list from server.", e);
                    results = new List<ISerDrawing>();
                }
                return results;
            });

            return drawingsLinkReq.ValueOr(new List<ISerDrawing>());
        }

        /// <summary>
        /// Requests the drawings collection with count=0 to get the collection resource without its
        /// items. No catch is present here, and the result is null when the wrapper holds no value.
        /// </summary>
        public async Task<ISerDrawings> GetEmptyDrawingsCollection()
        {
            var drawingsLinkReq = await ActOnOptionalLinkAsync<SerDrawings>("/dranetia/rel/drawings", async (drawingsLink) =>
            {
                var queryParams = new Dictionary<string, string>() { { "count", "0" } };
                return await Client.GetSerenityResourceAsync<SerDrawings>(drawingsLink, queryParams);
            });

            return drawingsLinkReq.ValueOrDefault;
        }
    }
}
