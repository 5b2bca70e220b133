/*
 * Models a data storage resource and the requests it can make through its hypermedia links. Each
 * action looks up a relation key in Links and then calls Client to GET, POST or PATCH that URL, so
 * the object needs its links and a Client before any call. The methods with explicit try blocks
 * log failures at debug level and return null, false or an unfilled SerenityResponse instead of
 * throwing. SerDataStorageEmbeddedResources holds the inlined device and drivers. SerDataStorages
 * is the matching collection with its own commissioned filter.
 */
using Functional.Option;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    #region Data Source

    internal class SerDataStorage : ModifiableResource, ISerDataStorage
    {
        /// <summary>
        /// Relation keys looked up in Links; each action method can only do its work when the
        /// server included the matching key.
        /// </summary>
        private const string EDIT_LINK = "edit";
        private const string ADD_CLIP_LINK = "/dranetia/rel/add_clip";
        public const string DEVICE_LINK = "/dranetia/rel/device";
		private const string DATA_SOURCES_LINK = "/dranetia/rel/data_sources";
        private const string ASSIGN_LINK = "/dranetia/rel/assign";
        private const string UNASSIGN_LINK = "/dranetia/rel/unassign";
        public const string DRIVERS_LINK = "/dranetia/rel/drivers";
        private const string RETENTIONS_LINK = "/dranetia/rel/retentions";

        [JsonProperty(PropertyName = "type")]
        public DataStorageType DataStorageType { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "failover")]
        public bool Failover { get; set; }

        [JsonProperty(PropertyName = "_embedded")]
        public SerDataStorageEmbeddedResources SerDataStorageEmbeddedResource { get; set; }

        /// <summary>
        /// Null when no _embedded object or no device was deserialized.
        /// </summary>
        public ISerDevice EmbeddedDevice => SerDataStorageEmbeddedResource?.Device;
        /// <summary>
        /// Builds a new list on every read, so adding or removing items does not touch the embedded
        /// collection. It is null if _embedded, Drivers or Drivers.Items is missing.
        /// </summary>
        public IList <ISerDriver> EmbeddedDrivers => SerDataStorageEmbeddedResource?.Drivers?.Items?.ToList<ISerDriver>();

        /// <summary>
        /// True only when the server offered neither assign nor unassign. For example, a storage
        /// whose links include only unassign is not read-only.
        /// </summary>
        public bool IsReadonly => !Links.ContainsKey(ASSIGN_LINK) && !Links.ContainsKey(UNASSIGN_LINK);

        /// <summary>
        /// Fetches the device behind the device link. It returns null both when the link is absent
        /// and when the GET throws, so the result alone does not tell the two apart.
        /// </summary>
        public async Task<ISerDevice> GetDeviceAsync()
        {
            ISerDevice serDevice = null;

            if (Links.TryGetValue(DEVICE_LINK, out string deviceLink))
            {
                try
                {
                    serDevice = await Client.GetSerenityResourceAsync<SerDevice>(deviceLink);
                }
                catch (Exception e)
                {
                    Log.DebugException("GetDeviceAsync Failed.", e);
                }
            }
            else
            {
                Log.Debug("Error: GetDeviceAsync Link " + DEVICE_LINK + " was not found");
            }

            return serDevice;
        }

        /// <summary>
        /// Posts a clip request for startTime to endTime on the given source and storage. It
        /// returns true only when the add_clip link exists, the post does not throw and the status
        /// is 2xx; every other case gives false.
        /// </summary>
        public async Task<bool> AddClipAsync(string dataSourceID, string dataStorageID, DateTime startTime, DateTime endTime)
        {
            var result = false;

            if (Links != null && Links.TryGetValue(ADD_CLIP_LINK, out string addClipLink))
            {
                // The time window is passed through as is; nothing here checks that start precedes
                // end.
                ISerNewClipRequest addClipRequest = new SerNewClipRequest(dataSourceID, dataStorageID, startTime, endTime);
                HttpResponseMessage response = null;

                try
                {
                    response = await Client.PostSerenityResourceAsync(addClipLink, addClipRequest);
                }
                catch (SerenityException se)
                {
                    Log.DebugException($"AddClip failed: {se.HttpCode} {se.SerenityError}", se);
                }
                catch (Exception e)
                {
                    Log.DebugException("AddClip failed", e);
                }

                // Either catch leaves response null, which falls through to false.
                if (response != null && response.IsSuccessStatusCode)
                {
                    result = true;
                }
            }

            return result;
        }

		/// <summary>
		/// Lists the data sources on this storage, each with its device inlined. It returns null
		/// when the link is missing, when the response or its Items is null, or when the request or
		/// the loop throws. An empty Items list gives an empty list.
		/// </summary>
		public async Task<List<ISerDataSource>> GetDataSourcesAsync(string systemId = null)
        {
            if (Links.TryGetValue(DATA_SOURCES_LINK, out string dataSourcesLink))
            {
                try
                {
                    // Only the device relation is embedded here, narrower than the EmbedParams
                    // sets in SerDataSources.
                    var queryParams = new Dictionary<string, string>
                    {
                        ["embed"] = "{\"/dranetia/rel/device\":{}}"
                    };

                    // The system filter is sent only for a non-empty id; null or "" queries
                    // without it.
                    if (!string.IsNullOrEmpty(systemId))
                    {
                        queryParams.Add("_system_id", systemId);
                    }

                    SerDataSources.AddCommissionedOnlyFilter(queryParams);

                    var dataStorageDataSources = await Client.GetSerenityResourceAsync<SerDataSources>(dataSourcesLink, queryParams);

                    if (dataStorageDataSources != null &&
                        dataStorageDataSources.Items != null)
                    {
                        List<ISerDataSource> results = new List<ISerDataSource>();

                        foreach (var item in dataStorageDataSources.Items)
                        {
                            // The Client is copied onto each item and its embedded SerDevice, so
                            // later link-following calls on the returned objects use the same
                            // transport.
                            item.Client = Client;

                            // The pattern match also skips a null embedded device.
                            if (item.EmbeddedDevice is SerDevice sd)
                            {
                                sd.Client = item.Client;
                            }

                            results.Add(item);
                        }

                        return results;
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException("Failed to get DataSources.", e);
                }
            }

            return null;
        }

        /// <summary>
        /// Assigns devices to this storage with one assignment per id and no data source list.
        /// Duplicate ids become duplicate entries, and an empty list still posts an empty
        /// assignment set. It returns true only for a 2xx response.
        /// </summary>
        public async Task<bool> AssignDevicesAsync(List<string> deviceIDs)
        {
            var result = false;

            if (Links != null && Links.TryGetValue(ASSIGN_LINK, out string assignLink))
            {
                ISerNewDeviceAssignments newDeviceAssignments = new SerNewDeviceAssignments();
                newDeviceAssignments.Assignments = new List<ISerNewDeviceAssignment>();

                foreach (var id in deviceIDs)
                {
                    ISerNewDeviceAssignment newDeviceAssignment = new SerNewDeviceAssignment(id);
                    newDeviceAssignments.Assignments.Add(newDeviceAssignment);
                }

                HttpResponseMessage response = null;

                try
                {
                    response = await Client.PostSerenityResourceAsync(assignLink, newDeviceAssignments);
                }
                catch (SerenityException se)
                {
                    Log.DebugException($"AssignDevices failed: {se.HttpCode} {se.SerenityError}", se);
                }
                catch (Exception e)
                {
                    Log.DebugException("AssignDevices failed", e);
                }

                if (response != null && response.IsSuccessStatusCode)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Assigns one device with the given data source ids and reports the outcome as a
        /// SerenityResponse. A SerenityException fills it from the exception, and a 2xx status
        /// fills it from the HTTP response. Other exceptions, a non-2xx status or a missing assign
        /// link leave it as newly constructed.
        /// </summary>
        public async Task<SerenityResponse> AssignDataSourceAsync(string deviceId, List<string> dataSourceId)
        {
            SerenityResponse serenityResponse = new SerenityResponse();

            if (Links != null && Links.TryGetValue(ASSIGN_LINK, out string assignLink))
            {
                ISerNewDeviceAssignments newDeviceAssignments = new SerNewDeviceAssignments();
                newDeviceAssignments.Assignments = new List<ISerNewDeviceAssignment>();
                ISerNewDeviceAssignment newDeviceAssignment = new SerNewDeviceAssignment(deviceId);
                // The caller's list reference is attached as is, so the one device is sent with
                // all the given data sources.
                newDeviceAssignment.DataSourceIDs = dataSourceId;
                newDeviceAssignments.Assignments.Add(newDeviceAssignment);
                
                HttpResponseMessage response = null;

                try
                {
                    response = await Client.PostSerenityResourceAsync(assignLink, newDeviceAssignments);
                }
                catch (SerenityException se)
                {
                    Log.DebugException($"AssignDevices failed: {se.HttpCode} {se.SerenityError}", se);
                    // Copied so the caller sees the server's error code and HTTP status rather
                    // than a bare failure.
                    serenityResponse.Code = se.Code;
                    serenityResponse.HttpCode = se.HttpCode;
                    serenityResponse.Message = se.Message;
                    serenityResponse.IsSuccess = false;
                }
                catch (Exception e)
                {
                    Log.DebugException("AssignDevices failed", e);
                }
                
                if(response != null)
                {
                    // response is already non-null here, so these checks reduce to
                    // IsSuccessStatusCode and IsSuccess ends up true.
                    if (response?.IsSuccessStatusCode ?? false)
                    {
                        serenityResponse.Code = SerenityCode.None;
                        serenityResponse.HttpCode = response.StatusCode;
                        serenityResponse.Message = response.ReasonPhrase;
                        serenityResponse.IsSuccess = response?.IsSuccessStatusCode ?? false;
                    }
                    else
                    {
                        // Reading the body awaits the content; the status and text go only to the
                        // debug log and not into the returned object.
                        Log.Debug($"AssignDevices failed. Response status code is {response.StatusCode.ToString()}." +
                            $"{Environment.NewLine}Response content is {await response.Content.ReadAsStringAsync()}.");
                    }
                }
                else
                {
                    // Reached after any exception, since response stays null. The returned object
                    // then holds only what a SerenityException catch set, if any.
                    Log.Debug($"AssignDevices failed. Response is null.");
                }
                
            }

            return serenityResponse;
        }

        /// <summary>
        /// Same flow as AssignDataSourceAsync, but it posts a caller-built assignment set, so
        /// several devices and their data source lists go in one request.
        /// </summary>
        public async Task<SerenityResponse> AssignDataSourcesAsync(ISerNewDeviceAssignments deviceAssignments)
        {
            SerenityResponse serenityResponse = new SerenityResponse();

            if (Links != null && Links.TryGetValue(ASSIGN_LINK, out string assignLink))
            {
                HttpResponseMessage response = null;

                try
                {
                    response = await Client.PostSerenityResourceAsync(assignLink, deviceAssignments);
                }
                catch (SerenityException se)
                {
                    Log.DebugException($"AssignDevices failed: {se.HttpCode} {se.SerenityError}", se);
                    serenityResponse.Code = se.Code;
                    serenityResponse.HttpCode = se.HttpCode;
                    serenityResponse.Message = se.Message;
                    serenityResponse.IsSuccess = false;
                }
                catch (Exception e)
                {
                    Log.DebugException("AssignDevices failed", e);
                }

                if (response != null)
                {
                    if (response?.IsSuccessStatusCode ?? false)
                    {
                        serenityResponse.Code = SerenityCode.None;
                        serenityResponse.HttpCode = response.StatusCode;
                        serenityResponse.Message = response.ReasonPhrase;
                        serenityResponse.IsSuccess = response?.IsSuccessStatusCode ?? false;
                    }
                    else
                    {
                        Log.Debug($"AssignDevices failed. Response status code is {response.StatusCode.ToString()}." +
                            $"{Environment.NewLine}Response content is {await response.Content.ReadAsStringAsync()}.");
                    }
                }
                else
                {
                    Log.Debug($"AssignDevices failed. Response is null.");
                }
            }

            return serenityResponse;
        }

        /// <summary>
        /// Patches the storage name through the edit link, with a body holding only the new name.
        /// Only 201 Created or 204 No Content count as success. Any other status, 200 included, or
        /// a null message is logged and gives false.
        /// </summary>
        public async Task<bool> RenameDataStorageName(string dataStorageName)
        {
            var resourceString = new SerResourceString
            {
                Value = dataStorageName
            };

            var result =
            await this.ActOnRequiredLinkAsync
            (
                EDIT_LINK,
                async (link) =>
                {
                    var resultMsg = await Client.PatchSerenityResourceAsync(link, resourceString);

                    if (resultMsg != null)
                    {
                        if (resultMsg.StatusCode == HttpStatusCode.Created ||
                            resultMsg.StatusCode == HttpStatusCode.NoContent)
                        {
                            return true;
                        }
                    }

                    Log.Debug("ERROR! Set Data Storage Name Failed: " + resultMsg?.ReasonPhrase);
                    return false;
                }
            );

            // ValueOrDefault gives false when the link helper produced no value.
            return result.ValueOrDefault;
        }

        /// <summary>
        /// Looks up the retention for one data source through the optional retentions link,
        /// filtered by data_source_id. It returns the first item, or null for an empty list.
        /// ValueOrDefault gives null when no value was produced.
        /// </summary>
        public async Task<ISerRetention> GetRetentionAsync(string dataSourceId)
        {
            var result = await this.ActOnOptionalLinkAsync
            (
                RETENTIONS_LINK,
                async link =>
                {
                    var queryParams = new Dictionary<string, string>
                    {
                        ["data_source_id"] = dataSourceId
                    };

                    var resources = await Client.GetSerenityResourceAsync<SerRetentions>
                                   (
                                       link,
                                       queryParams
                                   );

                    return resources.Items.FirstOrDefault();
                }
            );

            return result.ValueOrDefault;
        }

        /// <summary>
        /// The edit payload carries only Name, so a save through the base class sends the name and
        /// none of the other fields.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerEditDataStorageRequest(Name);
        }
    }

    /// <summary>
    /// Maps the relation keys of the _embedded object to the inlined device and driver collection.
    /// </summary>
    internal class SerDataStorageEmbeddedResources
    {
        [JsonProperty(PropertyName = "/dranetia/rel/device")]
        public SerDevice Device { get; set; }

        [JsonProperty(PropertyName = "/dranetia/rel/drivers")]
        public SerDrivers Drivers { get; set; }
    }

    internal class SerDataStorages : SerCollectionBase
                                    <
                                        SerDataStorage
                                    >
    {
        [JsonProperty(PropertyName = "data_storages")]
        public override List<SerDataStorage> Items { get; set; }

        internal static class FilterKeys
        {
            public const string COMMISSIONED = "commissioned";
        }

        /// <summary>
        /// Same rule as the data source filter but driven by CommissionedDataStoragesOnly. It adds
        /// commissioned=true only when that setting is on and the caller has not set the key.
        /// </summary>
        internal static void AddCommissionedOnlyFilter(IDictionary<string, string> queryParams)
        {
            if (SerenityApplicationSettings.CommissionedDataStoragesOnly && !queryParams.ContainsKey(FilterKeys.COMMISSIONED))
            {
                queryParams.Add(FilterKeys.COMMISSIONED, "true");
            }
        }
    }
    #endregion
}
