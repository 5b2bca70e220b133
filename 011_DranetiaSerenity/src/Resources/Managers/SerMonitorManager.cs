namespace Dranetia.Serenity.Resources.Managers
{
    using Phoenix.Common.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Enums;
    using Exceptions;
    using Interfaces;
    using Interfaces.Custom;
    using Interfaces.Transport;
    using Dranetia.Phoenix.Common.Logging;
    using Transport;

    /// <summary>
    /// Finds monitors through the monitors link handed in by ClientChanged, and adds them through
    /// the add link that HasAddMonitorPermission discovers.
    /// </summary>
    internal class SerMonitorManager : ISerMonitorManager
    {
        #region Private Fields
        private readonly ISerSystem _serSystem;
        private const string MONITOR_ID = "id";
        private const string MONITOR_NUMBER = "number";
        private ISerenityClient _client;
        private string _monitorsLink;
        private string _addMonitorLink;
        private readonly object _monitorsLock = new object();
        #endregion

        #region Constructor
        public SerMonitorManager(ISerSystem serSystem)
        {
            _serSystem = serSystem;
        }
        #endregion

        #region Public Properties
        public ISerAsyncCollection<ISerMonitor> Monitors { get; protected set; }
		#endregion

		#region Public Methods
		public void ClientChanged(ISerenityClient client, string monitorsLink)
		{
            _client = client;
            _monitorsLink = monitorsLink;
            // The old collection is disposed before it is replaced, so it stops working against
            // the previous client and link.
            Monitors?.Dispose();
            // The collection is rebuilt with each new client and link; reading Monitors before the
            // first ClientChanged gives null.
            Monitors = new SerAsyncCollection<ISerMonitor, SerMonitors, SerMonitor>(_client, _monitorsLink, SerMonitors.DefaultParams);
        }

        /// <summary>
        /// Add a new monitor.
        /// </summary>
        /// <param name="deviceId">Assign the monitor to this device id.</param>
        /// <param name="monitorNumber"><see cref="ISerMonitor.Number"/> for new monitor.  Must be unique to the system, and a value between 1 and 250.  System will throw an exception if one is not provided or the value is no unique.</param>
        /// <param name="monitorName"><see cref="ISerMonitor.Name"/> for new monitor.  If one is not provided, system will use "Monitor [X] on [deviceId].", where X is the monitor number.</param>
        /// <param name="layout"><see cref="ISerMonitor.Layout"/> for new monitor.  Value between 1 and 4x4.</param>
        /// <returns></returns>
        /// <seealso cref="ISerMonitorManager.CreateMonitor(string, int, string, Enums.CellLayout)"/>
        /// <example>
        /// <code>
        /// using System;
        /// using System.ComponentModel;
        /// using System.Threading.Tasks;
        /// using Dranetia.Serenity.Interfaces;
        /// using MyApp.Serenity;
        /// using Dranetia.Serenity.Enums;
        /// 
        /// public class MonitorExample
        /// {
        ///     public async Task&lt;bool&gt; CreateNewMonitor(
        ///         ISerenityManager serenityManager,
        ///         string deviceId,
        ///         int monitorNumber,
        ///         string monitorName
        ///         )
        ///	    {
        ///	        var result = await serenityManager.Serenity.Monitors.CreateMonitor(deviceId,
        ///	                                                                           monitorNumber,
        ///	                                                                           monitorName,
        ///	                                                                           CellLayout.TwoByTwo);
        ///	
        ///	        if (!result)
        ///	        {
        ///	            Console.WriteLine($"Something went wrong creating new monitor.");
        ///	        }
        ///	
        ///	        return result;
        ///	    }
        /// }
        /// </code>
        /// </example>
        public async Task<bool> CreateMonitor(string deviceId,
                                              int monitorNumber,
                                              string monitorName = "",
                                              CellLayout layout = CellLayout.TwoByTwo)
        {
            // The uniqueness check runs before any device lookup, so a duplicate number throws
            // NonUniqueSerPropertyException and nothing is created or logged.
            await ThrowIfNumberIsNotUnique(monitorNumber, deviceId);

            var retVal = false;

            //Make sure we have the device
            var deviceRes = await _serSystem.GetDevicesAsync(deviceId);
            var device = deviceRes?.FirstOrDefault();
            var monitors = device == null ? null : await device.GetMonitorsAsync();
            var monitor = monitors?.FirstOrDefault(m => m.Number == monitorNumber);

            // Only a found device without a monitor of this number leads to an add; otherwise
            // retVal stays false and the warning below is logged.
            if (monitors != null && monitor == null)
            {
                var newMonitor = new SerNewMonitor()
                {
                    DeviceId = deviceId,
                    Name = monitorName,
                    Number = monitorNumber,
                    CellLayout = layout
                };

                retVal = await device.AddMonitor(newMonitor);
            }

            // Every false result is logged, whether no monitor was added or the add itself failed.
            if (!retVal)
            {
                Log.Warn($"Attempt to create monitor {monitorNumber} failed.");
            }

            return retVal;
        }

        /// <summary>
        /// Create a new monitor if one does not exist, otherwise update an existing monitor with the data passed in.
        /// </summary>
        /// <param name="deviceId">Assign the monitor to this device id.</param>
        /// <param name="monitorNumber"><see cref="ISerMonitor.Number"/> for new monitor.  Must be unique to the system, and a value between 1 and 250.  System will throw an exception if value is not unique.</param>
        /// <param name="monitorName"><see cref="ISerMonitor.Name"/> for new monitor.  If one is not provided, system will use "Monitor [X] on [deviceId].", where X is the monitor number.</param>
        /// <param name="layout"><see cref="ISerMonitor.Layout"/> for new monitor.  Value between 1 and 4x4.</param>
        /// <returns></returns>
        /// <seealso cref="ISerMonitorManager.CreateMonitor(string, int, string, Enums.CellLayout)"/>
        /// <example>
        /// <code>
        /// using System;
        /// using System.ComponentModel;
        /// using System.Threading.Tasks;
        /// using Dranetia.Serenity.Interfaces;
        /// using MyApp.Serenity;
        /// using Dranetia.Serenity.Enums;
        /// 
        /// public class MonitorExample
        /// {
        ///     public async Task&lt;bool&gt; CreateOrUpdateExistingMonitor(
        ///         ISerenityManager serenityManager,
        ///         ISerMonitor monitor
        ///         )
        ///	    {
        ///	        var result = await serenityManager.Serenity.Monitors.CreateOrUpdateMonitor(monitor.DeviceId,
        ///	                                                                                   monitor.Name,
        ///	                                                                                   monitor.Number,
        ///	                                                                                   CellLayout.FourByFour);
        ///	
        ///	        if (!result)
        ///	        {
        ///	            Console.WriteLine($"Something went wrong creating or updating new monitor.");
        ///	        }
        ///	
        ///	        return result;
        ///	    }
        /// }
        /// </code>
        /// </example>
        public async Task<bool> CreateOrUpdateMonitor(string deviceId,
                                                      string monitorName = "",
                                                      int? monitorNumber = null,
                                                      CellLayout layout = CellLayout.TwoByTwo)
        {
            // A null number skips the uniqueness check entirely, since only a number that has a
            // value can collide.
            await ThrowIfNumberIsNotUnique(monitorNumber, deviceId);

            var retVal = false;

            //Make sure we have the device
            var deviceRes = await _serSystem.GetDevicesAsync(deviceId);
            var device = deviceRes?.FirstOrDefault();
            var monitors = device == null ? null : await device.GetMonitorsAsync();

            // When the device or its monitor list is missing, nothing is created, no warning is
            // logged and false is returned.
            if (monitors != null)
            {
                ISerMonitor monitor = null;

                // The device's monitor with this number is the one updated; without one a new
                // monitor is added.
                monitor = monitors?.FirstOrDefault(m => m.Number == monitorNumber);
                
                if (monitor != null)
                {
                    monitor.Name = monitorName;
                    monitor.Number = monitorNumber;
                    monitor.Layout = layout;
                    retVal = (await monitor.SaveAsync()).IsSuccess;
                }
                else
                {
                    var newMonitor = new SerNewMonitor()
                    {
                        DeviceId = deviceId,
                        Name = monitorName,
                        Number = monitorNumber,
                        CellLayout = layout
                    };

                    retVal = await device.AddMonitor(newMonitor);
                }

                if (!retVal)
                {
                    Log.Warn($"Attempt to create or update monitor {monitorNumber} failed.");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Maps to monitors resource on Object Model for a specific monitor number.
        /// </summary>
        public Task<ISerMonitor> GetMonitorByNumberAsync(int monitorNumber)
        {
            // The defaults are copied into a new dictionary so that adding the number filter
            // leaves the shared SerMonitors.DefaultParams unchanged.
            var queryParams = new Dictionary<string, string>(SerMonitors.DefaultParams);
            queryParams.Add(MONITOR_NUMBER, monitorNumber.ToString());
            return GetMonitorByQueryParamAsync(queryParams);
        }

        /// <summary>
        /// Maps to monitors resource on Object Model for a specific monitor id.
        /// </summary>
        public Task<ISerMonitor> GetMonitorByIdAsync(string monitorId)
        {
            // Copied for the same reason as in GetMonitorByNumberAsync, so the id filter stays out
            // of the shared defaults.
            var queryParams = new Dictionary<string, string>(SerMonitors.DefaultParams);
            queryParams.Add(MONITOR_ID, monitorId);
            return GetMonitorByQueryParamAsync(queryParams);
        }

        /// <summary>
        /// Returns true if current logged in user has permission to create a monitor.
        /// </summary>
        public async Task<bool> HasAddMonitorPermission()
        {
            var retVal = false;

            // The cached link counts as proof of permission, so no request is made once it is
            // known.
            if (_addMonitorLink.HasValue())
            {
                retVal = true;
            }
            else if (_monitorsLink.HasValue())
            {
                try
                {
                    // A count of 0 fetches the collection's links without any monitor items, which
                    // is enough to read the add link.
                    var res = await _client.GetSerenityResourceAsync<SerMonitors>(_monitorsLink, new Dictionary<string, string>() { { "count", "0" } });
                    if (res?.AddMonitorLink?.HasValue() == true)
                    {
                        // The add link is cached once seen, so later calls return true without a
                        // request; it is never cleared, even when ClientChanged switches the
                        // client.
                        _addMonitorLink = res.AddMonitorLink;
                        retVal = true;
                    }
                }
                catch (SerenityException ex)
                {
                    // Only SerenityException is caught and logged; any other exception from the
                    // request reaches the caller.
                    Log.WarnException(ex);
                }
            }

            return retVal;
        }

        #endregion

        #region Private Methods

        private async Task ThrowIfNumberIsNotUnique(int? number, string deviceId)
        {
            if (number != null)
            {
                var existingMonitor = await GetMonitorByNumberAsync(number.Value);
                // A number held by a monitor on the same device is allowed, so a device may be
                // re-saved with its own number, but a number held by any other device throws.
                if (existingMonitor != null && existingMonitor.DeviceId != deviceId)
                {
                    throw new NonUniqueSerPropertyException("Number");
                }
            }
        }

        private async Task<ISerMonitor> GetMonitorByQueryParamAsync(Dictionary<string, string> queryParams)
        {
            ISerMonitor monitorResult = null;

            // With no monitors link set, which is the case until ClientChanged runs, the lookup
            // returns null without a request.
            if (_monitorsLink.HasValue())
            {
                try
                {
                    var monitorResults = await _client.GetSerenityResourceAsync<SerMonitors>(_monitorsLink, queryParams);

                    // When several monitors match, only the first is returned, and it is given the
                    // current client so it can make its own requests.
                    if (monitorResults != null && monitorResults.Items.Count > 0)
                    {
                        var firstMonitor = monitorResults.Items.FirstOrDefault();

                        if (firstMonitor != null)
                        {
                            firstMonitor.Client = _client;
                            monitorResult = firstMonitor;
                        }
                    }
                }
                catch (Exception ex)
                {
                     // User may have lost permission to this monitor.
                    Log.DebugException("User may have lost permission to this monitor.", ex);
                }
            }

            return monitorResult;
        }

        /// <summary>
        /// Adds a monitor.
        /// </summary>
        /// <param name="newMonitor"><see cref="SerNewMonitor"/>  Device ID must already exist.</param>
        private async Task<bool> AddMonitor(SerNewMonitor newMonitor)
        {
            var retVal = false;

            // A device id is needed before any request is made, so a missing one throws instead of
            // returning false.
            if (!newMonitor.DeviceId.HasValue())
            {
                throw new ArgumentNullException("serNewMonitor.DeviceId", "New Monitor Device ID must be set!");
            }

            // The permission check also fills _addMonitorLink, which the post below relies on.
            var hasPermission = await HasAddMonitorPermission();
            if (hasPermission)
            {
                var response = await _client.PostSerenityResourceAsync<SerNewMonitor>(_addMonitorLink, newMonitor, true);

                // Only OK and Created count as success; any other status, or no response at all,
                // returns false.
                if (response == null || (response.StatusCode != System.Net.HttpStatusCode.OK && response.StatusCode != System.Net.HttpStatusCode.Created))
                {
                    Log.Debug("ERROR! AddMonitor Failed");
                }
                else
                {
                    retVal = true;
                }
            }
            else
            {
                Log.Error("ERROR! AddDevice Failed: Does the user have permission to create an device?");
            }

            return retVal;
        }

		#endregion Private Methods
	}
}
