using Dranetia.Phoenix.Common.Behaviors;
using Dranetia.Phoenix.Common.Model;

namespace Dranetia.Phoenix.Common.Components.MonitorWallDesignerControl
{
    /// <summary>
    /// Used by the button behavior to navigate to specific cells or monitors
    /// </summary>
    public interface IMonitorWallCellNavigator
    {
        /// <summary>
        /// Selects a specific monitor cell.
        /// </summary>
        /// <param name="monitor">The monitor to select</param>
        /// <param name="cell">The specific cell to select</param>
        void SelectCell(MonitorModel monitor, MonitorCellModel cell);

        /// <summary>
        /// Gets the currently selected monitor cell.
        /// </summary>
        /// <param name="monitor">The currently selected monitor.</param>
        /// <param name="cell">The currently selected cell.</param>
        /// <returns>True if a cell is currently selected; otherwise false.</returns>
        bool GetSelectedCell(out MonitorModel monitor, out MonitorCellModel cell);

        /// <summary>
        /// Gets the selected monitor
        /// </summary>
        /// <returns>The currently selected monitor or null if no monitor is selected.</returns>
        MonitorModel GetSelectedMonitor();

        /// <summary>
        /// Sets the maximized cell for the specified monitor.  Used by the commands implemented
        /// by OpsCenter to ensure the maximized cell state is maintained properly;
        /// </summary>
        /// <param name="monitor">The monitor</param>
        /// <param name="cell">The maximized cell</param>
        void SetMaximizedCell(MonitorModel monitor, MonitorCellModel cell);

        /// <summary>
        /// Selects the monitor cell to the left of the currently selected monitor.  If no monitor is 
        /// currently selected, does nothing and false is returned.  If the currently selected monitor
        /// is in the leftmost position, false will be returned.
        /// </summary>
        /// <returns>True if the selection was successfully changed; otherwise false.</returns>
        bool NavigateLeft();

        /// <summary>
        /// Selects the monitor cell to the right of the currently selected monitor.  If no monitor is 
        /// currently selected, does nothing and false is returned.  If the currently selected monitor
        /// is in the rightmost position, false will be returned.
        /// </summary>
        /// <returns>True if the selection was successfully changed; otherwise false.</returns>
        bool NavigateRight();

        /// <summary>
        /// Selects the monitor cell to the top of the currently selected monitor.  If no monitor is 
        /// currently selected, does nothing and false is returned.  If the currently selected monitor
        /// is in the topmost position, false will be returned.
        /// </summary>
        /// <returns>True if the selection was successfully changed; otherwise false.</returns>
        bool NavigateUp();

        /// <summary>
        /// Selects the monitor cell to the bottom of the currently selected monitor.  If no monitor is 
        /// currently selected, does nothing and false is returned.  If the currently selected monitor
        /// is in the bottommost position, false will be returned.
        /// </summary>
        /// <returns>True if the selection was successfully changed; otherwise false.</returns>
        bool NavigateDown();
    }
}
