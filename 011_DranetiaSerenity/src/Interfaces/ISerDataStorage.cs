using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Storage unit for recordings. IsReadonly storage cannot be assigned to a data source.
    /// </summary>
    public interface ISerDataStorage : IModifiableResource
    {
        string Name { get; set; }

        string ID { get; }

        bool Failover { get; }

        /// <summary>
        /// Whether the data storage can be assigned to a data source or not
        /// </summary>
        bool IsReadonly { get; }

        DataStorageType DataStorageType { get; set; }

        ISerDevice EmbeddedDevice { get; }

        IList<ISerDriver> EmbeddedDrivers { get; }

        Task<ISerDevice> GetDeviceAsync();

        Task<bool> AddClipAsync(
            string dataSourceID,
            string dataStorageID,
            DateTime startTime,
            DateTime endTime);

        /// <summary>
        /// A null systemId uses the default scope.
        /// </summary>
        Task<List<ISerDataSource>> GetDataSourcesAsync(string systemId = null);

        /// <summary>
        /// Assigns the specified device IDs to the local cache device.  
        /// The source at the remote systems must also have the same ID for this to succeed.
        /// </summary>
        /// <param name="deviceIDs"></param>
        /// <returns></returns>
        Task<bool> AssignDevicesAsync(List<string> deviceIDs);

        /// <summary>
        /// Assigns the specified device ID to SourceID
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="dataSourceId"></param>
        /// <returns></returns>
        Task<SerenityResponse> AssignDataSourceAsync(string deviceId, List<string> dataSourceId);

        /// <summary>
        /// Assigns several sources at once from one assignments object; the result comes back as a
        /// response object.
        /// </summary>
        Task<SerenityResponse> AssignDataSourcesAsync(ISerNewDeviceAssignments deviceAssignments);

        Task<bool> RenameDataStorageName(string dataStorageName);

        /// <summary>
        /// Retention for one data source on this storage.
        /// </summary>
        Task<ISerRetention> GetRetentionAsync(string dataSourceId);
    }
}
