using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.DataTypes.Enum;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Components.MonitorWallDesignerControl;

namespace Dranetia.Phoenix.Common.Interfaces
{
    /// <summary>
    /// Interface used to access monitor wall information from different assemblies.
    /// </summary>
    public interface IMonitorWallManager
    {
        /// <summary>
        /// Retrieves a list of Monitor Walls
        /// </summary>
        /// <returns>Task for the async call.  Encapsulates a list of Monitor Walls.</returns>
        Task<IList<MonitorWallModel>> GetMonitorWalls();

        /// <summary>
        /// Retrieves a single Monitor Wall
        /// </summary>
        /// <returns>Task for the async call.  Encapsulates a single Monitor Wall.</returns>
        Task<MonitorWallModel> GetMonitorWall(string monitorWallId);

        /// <summary>
        /// Register the MonitorViewer so it can get updates when the monitor wall state is updated.
        /// </summary>
        /// <param name="monitorViewer">MonitorViewer</param>
        void Register(MonitorViewer monitorViewer);

        /// <summary>
        /// Unregister the MonitorViewer when screen is closed.
        /// </summary>
        /// <param name="monitorViewer">MonitorViewer</param>
        /// <param name="monitorID">The assigned ID for the monitor</param>
        void Unregister(MonitorViewer monitorViewer, string monitorID);

        /// <summary>
        /// Handles the MonitorModified message from Serenity and updates the current monitor wall.
        /// </summary>
        /// <param name="modifiedInfo"> The modified Monitor information.</param>
        void OnMonitorUpdated(MonitorModifiedModel modifiedInfo);

        /// <summary>
        /// Handles the MonitorCellModified message from Serenity and updates the current/selected cell.
        /// </summary>
        void OnMonitorCellUpdated(MonitorCellModifiedModel monitorCellModifiedModel);

        /// <summary>
        /// Sends the selected monitor and cell for the given wall on the given system. A null index
        /// means no monitor or cell is selected.
        /// </summary>
        Task PushMonitorCellSelectionUpdate(string systemId, string monitorWallId, int? monitorIndex, int? cellIndex, MonitorCellInputMode inputMode);

        /// <summary>
        /// Handles the MonitorWallRemoved message from Serenity and removes the current monitor wall.
        /// </summary>
        /// <param name="systemId">The Id for the current authenticated system</param>
        /// <param name="monitorWallId">The Id for the monitor wall being removed</param>
        void OnMonitorWallRemoved(string systemId, string monitorWallId);

        /// <summary>
        /// Handles the MonitorWallModified message from Serenity.
        /// </summary>
        /// <param name="modifiedInfo">Information about which monitor wall was modified</param>
        void OnMonitorWallUpdated(MonitorWallModifiedModel modifiedInfo);

        /// <summary>
        /// Handles the MonitorWallSelectionModified message from Serenity.
        /// </summary>
        /// <param name="modifiedInfo">Information about which monitor wall and what cells were changed.</param>
        void OnMonitorWallSelectionsUpdated(MonitorWallSelectionsModifiedModel modifiedInfo);

        /// <summary>
        /// Builds the cell layout data for the given monitor.
        /// </summary>
        void PopulateCellLayouts(MonitorModel monitor);

        /// <summary>
        /// Send request to change layout type to server and update locally and send to all the other users.
        /// </summary>
        /// <param name="monitor">MonitorModel which layout type needs to be updated</param>
        /// <param name="layoutType">LayoutType, for example 2x2</param>
        /// <returns></returns>
        Task UpdateLayoutAsync(MonitorModel monitor, LayoutType layoutType);

        /// <summary>
        /// Toggles the fullscreen flag for this monitor.  If the selected monitor is fullscreen all other monitors
        /// will be removed except for the specified one.
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        Task ToggleFullscreenAsync(MonitorModel monitor, int? index = null);

        /// <summary>
        /// Sends a request to get the previous/next data source id in the sequence list.
        /// </summary>
        /// <param name="systemId"></param>
        /// <param name="monitorWallId"></param>
        /// <param name="monitorId"></param>
        /// <param name="cellIndex"></param>
        /// <param name="previous"></param>
        /// <returns></returns>
        Task<string> GetPreviousNextDataSourceId(string systemId, string monitorWallId, string monitorId, int cellIndex, bool previous);

        /// <summary>
        /// Sends a request to update the data source of the specific cell of the monitor wall
        /// </summary>
        /// <param name="systemId"></param>
        /// <param name="monitorWallId"></param>
        /// <param name="monitorId"></param>
        /// <param name="cellIndex"></param>
        /// <param name="dataSourceId"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        Task<bool> PushDataSource(string systemId, string monitorWallId, string monitorId, int cellIndex, string dataSourceId, DateTime? time);
    }
}
