using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Ptz
{
    /// <summary>
    /// A MonitorWall specific PTZ Manager that handles manages the PTZ controller.
    /// </summary>
    public interface IMonitorWallCellPtzManager
    {
        /// <summary>
        /// Updates the PTZ controller for a monitor wall view
        /// </summary>
        /// <param name="monitorCell">The monitor cell to update</param>
        void UpdatePtzController(Model.MonitorCellModel monitorCell);
    }
}
