using Dranetia.Phoenix.Common.Model;

namespace Dranetia.Phoenix.Common.Components.MonitorWallDesignerControl
{
    /// <summary>
    /// Interface for selecting monitor wall cells.
    /// </summary>
    public interface IMonitorWallCellSelector
    {
        /// <summary>
        /// Requests that the specified monitor and cell be selected.
        /// </summary>
        /// <remarks>
        /// This is a request only.  The actual select retains final control over what the actual
        /// selection state is.
        /// </remarks>
        /// <param name="monitor">The monitor to select.</param>
        /// <param name="cell">The cell to select.</param>
        void RequestSelect(MonitorModel monitor, MonitorCellModel cell);

        /// <summary>
        /// Requests that the specified monitor and cell should be maximized and selected.
        /// </summary>
        /// <remarks>
        /// This is a request only.  The actual select retains final control over what the actual
        /// selection state is.
        /// </remarks>
        /// <param name="monitor">The monitor to maximize and select.</param>
        /// <param name="cell">The cell to select.</param>
        void RequestMaximize(MonitorModel monitor, MonitorCellModel cell);
    }
}
