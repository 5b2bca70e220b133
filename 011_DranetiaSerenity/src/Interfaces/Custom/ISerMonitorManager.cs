using Dranetia.Phoenix.DataTypes.Enum;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces.Transport;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Call ClientChanged whenever the client changes. Later requests use the monitors link stored
    /// by the last call.
    /// </summary>
    public interface ISerMonitorManager
    {
        /// <summary>
        /// Updates the client change to this manager so it can update its stored monitors link that it uses to request changes.
        /// </summary>
        /// <param name="client">created client used to generate the apiClient.</param>
        /// <param name="monitorsLink">The persisted monitor links from the original client.</param>
        void ClientChanged(ISerenityClient client, string monitorsLink);

        /// <summary>
        /// Collection of monitors the user has permissions to view.
        /// </summary>
        ISerAsyncCollection<ISerMonitor> Monitors { get; }

        /// <summary>
        /// Get the monitor the user has permissions to view based on the specified id.
        /// </summary>
        /// <param name="monitorId"> The identifier of the monitor. </param>
        /// <returns> The monitor. </returns>
        Task<ISerMonitor> GetMonitorByIdAsync(string monitorId);

        /// <summary>
        /// Get the monitor the user based on the specified monitor number.
        /// </summary>
        /// <param name="monitorNumber"> The monitor's Number. </param>
        /// <returns> The monitor. </returns>
        Task<ISerMonitor> GetMonitorByNumberAsync(int monitorNumber);

        /// <summary>
        /// Determines whether the user has permissions to create or add a monitor.
        /// </summary>
        /// <returns></returns>
        Task<bool> HasAddMonitorPermission();

        /// <summary>
        /// Creates the monitor.  If a monitor already exists with the given device, the exisiting monitor will be updated.
        /// </summary>
        /// <param name="deviceId">The device ID associated with the monitor.</param>
        /// <param name="monitorName">if given, updates or initializes this monitor's name.</param>
        /// <param name="monitorNumber">if given, updates or initializes this monitor's number.</param>
        /// <param name="layout">if given, updates or initializes this monitor's layout.</param>
        /// <returns>true if successful, false otherwise.</returns>
        Task<bool> CreateOrUpdateMonitor(string deviceId, string monitorName = "", int? monitorNumber = null, CellLayout layout = CellLayout.TwoByTwo);

        /// <summary>
        /// Creates the monitor.  If a monitor already exists with the given device, this will FAIL by throwing an exception.  
        /// Use CreateOrUpdate if resetting an existing monitor is desired behavior.
        /// </summary>
        /// <param name="deviceId">The device ID associated with the monitor.</param>
        /// <param name="monitorNumber">The monitor number.</param>
        /// <param name="monitorName">If given, the Name of the monitor.  If not given, the device name will be used</param>
        /// <param name="layout">if given, the Layout of the monitor.  If not given, the default layout will be used.</param>
        /// <returns>true if successful, otherwise throws exception</returns>
        Task<bool> CreateMonitor(string deviceId, int monitorNumber, string monitorName = "", CellLayout layout = CellLayout.TwoByTwo);
    }
}
