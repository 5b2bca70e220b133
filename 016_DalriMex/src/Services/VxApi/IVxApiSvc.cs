namespace DalriMex.Services.VxApi
{
	using System;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using Prism.Events;
	using VxSdkNet;
	using VxSdkNet.Results;
	using Types;

	/// <summary>
	/// Primary interface for the DalriMex log api layer to use to acess methods
	/// </summary>
	public interface IVxApiSvc
	{
        /// <summary>
        /// Indicator for when connection status changes
        /// </summary>
        event EventHandler<bool> ConnectionChanged;

        /// <summary>
        /// Raised when the device list changes, so callers should re-read AllDataSources.
        /// </summary>
        event EventHandler DeviceListUpdated;

		/// <summary>
		/// Test the login/connection to the VideoXpert server
		/// </summary>
		/// <param name="eventMonitorSettings">Connection info</param>
		/// <returns>Indicator for successfull connection</returns>
		Task<bool> TestVxConnection(VxInfo eventMonitorSettings);


		/// <summary>
		/// Indicator for the last connection attempts grace license expiration time
		/// </summary>
		DateTime TestConnectionGraceLicenseExpirationTime { get; }

		/// <summary>
		/// Indicator for the last connection attempts login result
		/// </summary>
		Value TestConnectionLoginResult { get; }

		/// <summary>
		/// Gets the list of DataSources from the VideoXpert sdk
		/// </summary>
		IList<DataSource> AllDataSources { get; }

		/// <summary>
		/// Indicator that we are logged in
		/// </summary>
		bool IsLoggedIn { get; }

		/// <summary>
		/// Used to inject a new event
		/// </summary>
		/// <param name="newEvent">New Event model</param>
		Task InjectEvent(VxNewEvent newEvent);

		/// <summary>
		/// Gets the uuid of the host device for the given uuid
		/// </summary>
		/// <param name="uuid">Uuid to look up</param>
		/// <returns>Host device uuid</returns>
		Task<string> GetHostDeviceUuid(string uuid);

		/// <summary>
		/// The web result for the connection login attempt
		/// </summary>
		Value LoginResult { get; }

		/// <summary>
		/// The endpoint Grace license expiration time
		/// </summary>
		DateTime GraceLicenseExpirationTime { get; }

		/// <summary>
		/// Disconnect
		/// </summary>
		Task Logout();

		/// <summary>
		/// Set the VxSdk log level
		/// </summary>
		/// <param name="level">Log level to use</param>
		void SetLogLevel(LogLevel.Value level);

		/// <summary>
		/// Connect and try again as necessary
		/// </summary>
		/// <param name="info">Connection info</param>
		Task LoginForever(VxInfo info);
	}
}
