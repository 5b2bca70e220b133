/*
 * Declares repositories that each hold one kind of resource gathered from every connected system,
 * behind a shared shape: Resources for what is held, GetAll and Refresh returning an
 * ObservableResult, and ClearData to drop what is held. The derived interfaces add lookups for
 * tags, devices, data sources, bookmarks, monitors, drawings and events; many take an optional
 * systemId, and several pair queries with permission checks returning Task<bool>.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Transport;

namespace Dranetia.Serenity.Interfaces.Transport
{
    /// <summary>
    /// Resources of one kind gathered from every connected system.
    /// </summary>
    public interface IResourceRepository<T>
    {
        IEnumerable<T> Resources { get; }

        ObservableResult<T> GetAll();

        void ClearData();

        /// <summary>
        /// Unlike GetAll, Refresh takes a CancellationToken so the caller can stop it.
        /// </summary>
        ObservableResult<T> Refresh(CancellationToken cancelToken);
    }

    public interface ITagRepository : IResourceRepository<ISerTag>
    {
    }

    public interface IDeviceRepository : IResourceRepository<ISerDevice>
    {
        ObservableResult<ISerDevice> GetUiAndMonitorDevicesAsync(string workstationIp = null, string systemId = null);
    }

    public interface IDataSourceRepository : IResourceRepository<ISerDataSource>
    {
        ObservableResult<ISerDataSource> GetAllDataSourcesAsync();

        ObservableResult<ISerDataSource> GetDataSourcesByTagAsync(IList<string> tags, bool videoOnly);

        ObservableResult<ISerDataSource> GetVideoDataSourcesAsync(bool refresh = false);

        /// <summary>
        /// One data source is read either by data source id plus system id or by one id alone;
        /// forceRefresh has no default in either, unlike GetDataSourceByIpAsync.
        /// </summary>
        Task<ISerDataSource> GetDataSourceAsync(string dataSourceId, string systemId, bool forceRefresh);

        Task<ISerDataSource> GetDataSourceAsync(string id, bool forceRefresh);

        Task<ISerDataSource> GetDataSourceByIpAsync(string ip, bool forceRefresh = false);

        /// <summary>
        /// The current data source is named here by an int id, while the other lookups use string
        /// ids.
        /// </summary>
        ISerDataSource FindNextDataSource(int currentDataSourceId, int skip);

        ISerDataSource FindPreviousDataSource(int currentDataSourceId, int skip);
    }

    public interface IBookmarkRepository : IResourceRepository<ISerBookmark>
    {
        Task<bool> HasAddBookmarkPermission(bool useCache = false, string systemId = null, string dataSourceId = null);

        Task<bool> HasLockBookmarkPermission(bool useCache = false, string systemId = null);

        Task<bool> HasAddPrivateBookmarkPermission(bool useCache = false, string systemId = null);

        /// <summary>
        /// Add answers with a SaveBookmarkResultType rather than a bool; lockStart and lockEnd may
        /// be null.
        /// </summary>
        Task<SaveBookmarkResultType> Add(string dataSourceId, string systemId, string name, string description, string groupId, DateTime time, bool isPrivate, DateTime? lockStart, DateTime? lockEnd);

        Task<IList<ISerBookmark>> GetBookmarksAsync(ISerDataSource dataSource, DateTime? rangeStart, DateTime? rangeEnd);

        /// <summary>
        /// Looking up by time gives a list, while looking up by bookmark id and system id gives one
        /// bookmark.
        /// </summary>
        Task<IList<ISerBookmark>> GetBookmarkAsync(string systemId, string dataSourceId, DateTime time);

        Task<ISerBookmark> GetBookmarkAsync(string bookmarkId, string systemId);
    }

    public interface IMonitorRepository : IResourceRepository<ISerMonitor>
    {
        Task<ISerMonitor> GetMonitorByIdAsync(string systemId, string monitorId);

        Task<ISerMonitor> GetMonitorByNumberAsync(string systemId, int monitorNumber);

        /// <summary>
        /// Takes only a monitor number and gives a list, unlike GetMonitorByNumberAsync, which also
        /// needs a system id.
        /// </summary>
        Task<IList<ISerMonitor>> GetMonitorsAsync(int monitorNumber);

        /// <summary>
        /// Without a name or layout, the monitor is created with an empty name and
        /// CellLayout.TwoByTwo.
        /// </summary>
        Task<bool> CreateMonitor(ISerSystemInternal serSystem, string deviceId, int monitorNumber, string monitorName = "", CellLayout layout = CellLayout.TwoByTwo);
    }

    public interface IDrawingRepository : IResourceRepository<ISerDrawing>
    {
        ObservableResult<ISerDrawing> GetDrawingsAsync(string systemId = null, Dictionary<string, string> queryParams = null);

        Task<List<ISerDrawing>> GetDrawingsWithResource(string resourceId, string systemId = null);
    }
}

namespace Dranetia.Serenity.Interfaces
{
    using Dranetia.Serenity.Interfaces.Transport;

    public interface IEventRepository : IResourceRepository<ISerEvent>
    {
        Task<bool> HasAddClientEventPermission(string systemId = null);

        Task<bool> AddClientEvent(string systemId, ISerNewEvent newEvent);

        Task<bool> AddClientEvent(ISerNewEvent newEvent);

        Task<bool> AddClientEvent2(ISerNewEvent newEvent);

        Task<bool> AddClientEvent2(string systemId, ISerNewEvent newEvent);

        /// <summary>
        /// The start time may be left out here, but the client-push variant below requires one.
        /// </summary>
        ObservableResult<ISerEvent> GetRetroactiveWebSocketEvents(int maxEvents, DateTime? searchStartTime = null);

        ObservableResult<ISerEvent> GetRetroactiveClientPushWebSocketEvents(int maxEvents, DateTime searchStartTime);

        Task<ISerSituation> GetSituationByType(string systemId, string situationType, string sourceId = "");

        Task<bool> CanAcknowledgeAll();

        Task<bool> AcknowledgeAll();
    }
}
