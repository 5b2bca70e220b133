/*
 * Adds members that ISerSystem lacks: bookmark and monitor managers, plus queries for data
 * sources, tags, exports, relay outputs and data storages. Some of them overload ISerSystem
 * methods with other parameters or return shapes, so callers choose one by the argument types they
 * pass.
 */
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerSystemInternal : ISerSystem
    {
        ISerBookmarkManager BookmarkManager { get; }
        ISerMonitorManager MonitorManager { get; }

        /// <summary>
        /// videoOnly defaults to true, so callers that leave it out always get the true case.
        /// </summary>
        Task<IList<ISerDataSource>> GetDataSourcesByTagAsync(IList<string> tags,
                                                             IList<ISerTag> allTags,
                                                             Boolean videoOnly = true,
                                                             Func<PageData<ISerDataSource>, bool> pageCallback = null);


        /// <summary>
        /// Returns a flat list, unlike the ISerExports wrapper that ISerSystem.GetExportsAsync()
        /// returns; trash defaults to false.
        /// </summary>
        Task<IList<ISerExport>> GetExportsAsync(IEnumerable<ISerDataSource> dataSources, bool trash = false);
        Task<IList<ISerTag>> GetTagsAsync(Dictionary<string, string> queryParams, PageCallback<ISerTag> pageCallback = null);

        /// <summary>
        /// A call whose first argument is a bool binds to this overload, because the ISerSystem
        /// overload starts with a string id.
        /// </summary>
        Task<IList<ISerDataSource>> GetAllDataSourcesAsync(bool refresh, Func<PageData<ISerDataSource>, bool> pageCallback = null);

        Task<ISerDataSource> GetDataSourceAsync(string id, bool forceRefresh = false);

        Task<IList<ISerTag>> GetDataSourceTags(ISerDataSource datasource);

        ObservableResult<ISerDataSource> GetLoadDataSourcesFolderTagQuery(bool withFolderTags);

        Task<ISerDataSource> GetDataSourceByIpAsync(string ip, bool forceRefresh);

        Task<IList<ISerRelayOutput>> GetAllRelayOutputsAsync(bool refresh, PageCallback<ISerRelayOutput> pageCallback = null);

        /// <summary>
        /// Both flags default to false, while GetAllDataSourcesAsync defaults
        /// restrictAggregatedDevices to true.
        /// </summary>
        Task<IList<ISerDataStorage>> GetDataStoragesAsync(string dataStorageId = null, Boolean includeEdge = false, Boolean restrictAggregatedDevices = false);

    }
}
