/*
 * Represents one device's assignment to a data storage: the device id, the data source ids it
 * covers and a volume group id. GetDataStorageAsync follows the data_storage link to load the
 * storage. Saving sends an edit request that carries only the data source id list.
 * SerDeviceAssignments is the collection read from the assignments key.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    internal class SerDeviceAssignment : ModifiableResource, ISerDeviceAssignment
    {
        internal const string DATA_STORAGE_LINK = "/dranetia/rel/data_storage";

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "data_source_ids")]
        public List<string> DataSourceIds { get; set; }

        [JsonProperty(PropertyName = "_embedded")]
        public SerDeviceAssignmentEmbeddedResources EmbeddedResources { get; set; }
        /// <summary>
        /// Null when no _embedded object or no storage was deserialized.
        /// </summary>
        public ISerDataStorage EmbeddedDataStorage =>
            EmbeddedResources?.DataStorage;

        [JsonProperty(PropertyName = "volume_group_id")]
        public string VolumeGroupId { get; set; }

        /// <summary>
        /// Returns null both when the data_storage link is missing and when the GET throws; the
        /// failure is only logged.
        /// </summary>
        public async Task<ISerDataStorage> GetDataStorageAsync()
        {
            ISerDataStorage serDataStorage = null;

            if (Links.TryGetValue(DATA_STORAGE_LINK, out string dataStorageLink))
            {
                try
                {
                    serDataStorage = await Client.GetSerenityResourceAsync<SerDataStorage>(dataStorageLink);
                }
                catch (Exception e)
                {
                    Log.DebugException("GetDataStorageAsync Failed.", e);
                }
            }
            else
            {
                Log.Debug("Error: GetDeviceAsync Link " + DATA_STORAGE_LINK + " was not found");
            }

            return serDataStorage;
        }

        /// <summary>
        /// Only DataSourceIds goes into the edit, so changing that list and then saving is how an
        /// assignment is edited. The id and volume group are not sent.
        /// </summary>
        protected override object GetEditResource()
        {
            return new SerEditDeviceAssignmentRequest(DataSourceIds);
        }

        /// <summary>
        /// Builds the edit payload and passes it to SaveAsyncCore; any exception reaches the
        /// caller.
        /// </summary>
        public override async Task<Utils.SerenityResponse> SaveAsync()
        {
            try
            {
                var resource = GetEditResource();
                return await SaveAsyncCore(resource);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }

    internal class SerDeviceAssignments : SerCollectionBase
                                            <
                                                SerDeviceAssignment
                                            >
    {
        [JsonProperty(PropertyName = "assignments")]
        public override List<SerDeviceAssignment> Items { get; set; }
    }

    #region Edit
    /// <summary>
    /// Edit payload that keeps the caller's list reference, so changes to that list before
    /// serialization are what gets sent.
    /// </summary>
    internal class SerEditDeviceAssignmentRequest : SerResourceBase
    {
        [JsonProperty(PropertyName = "data_source_ids")]
        public List<string> DataSourceIds { get; set; }

        public SerEditDeviceAssignmentRequest(List<string> dataSourceIds)
        {
            DataSourceIds = dataSourceIds;
        }
    }
    #endregion
}
