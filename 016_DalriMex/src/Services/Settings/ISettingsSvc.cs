namespace DalriMex.Services.Settings
{
	using System;
	using System.ServiceModel;
	using System.Collections.Generic;
	using Models;
	using DalriMex.Models;
	using DalriMex.Services.VxApi.Types;
	using VxSdkNet;
	using static Const;

	/// <summary>
	/// This callback reports a stream status code, an endpoint and an optional expiry time to the
	/// subscribed client.
	/// </summary>
	[ServiceContract]
	public interface ICallback
	{
		/// <summary>
		/// Being one-way, the service does not wait for the client to handle the call, and client
		/// faults are not reported back.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void StreamStatusCallback(
			int code,
			string endpoint,
			DateTime? expireTime);
	}

	/// <summary>
	/// Public interface for the Pelrarix Setting Service
	/// </summary>
	[ServiceContract(CallbackContract = typeof(ICallback))]
	public interface ISettingsSvc
	{
		/// <summary>
		/// Get the current config for VP ip, usr, pwd and VX ip and api key
		/// </summary>
		/// <returns>PelrarixSettingsModel - the config information</returns>
		[OperationContract]
		PelrarixSettingsModel GetConfig();

		/// <summary>
		/// Save the new configuration to be used
		/// </summary>
		/// <param name="newConfig">PelrarixSettingsModel - config info to save</param>
		/// <returns>bool - true indicates that settings were saved</returns>
		[OperationContract]
		bool SaveConfig(PelrarixSettingsModel newConfig);


		/// <summary>
		/// Get Config to see whether AuthorizedEvent should be enabled
		/// </summary>
		/// <returns>True of False for Is AuthorizedEvent Enabled</returns>
		[OperationContract]
		bool GetIsAuthorizedEventEnabled();

		/// <summary>
		/// Get Config to see whether NotAuthorizedEvent should be enabled
		/// </summary>
		/// <returns>True or False for Is NotAuthorizedEventEnabled</returns>
		[OperationContract]
		bool GetIsNotAuthorizedEventEnabled();

		/// <summary>
		/// Get Config to see whether BlacklistEvent should be enabled
		/// </summary>
		/// <returns>True or False for IsBlacklistAlarmEventEnabled</returns>
		[OperationContract]
		bool GetIsBlacklistAlarmEventEnabled();

		/// <summary>
		/// Get Config to see whether KamikazeAlarmEvent should be enabled
		/// </summary>
		/// <returns>True of False for IsKamikazeAlarmEventEnabled</returns>
		[OperationContract]
		bool GetIsKamikazeAlarmEventEnabled();

		/// <summary>
		/// Get Config to see whether SpeedAlarmEvent should be enabled
		/// </summary>
		/// <returns>True of False for IsSpeedAlarmEventEnabled</returns>
		[OperationContract]
		bool GetIsSpeedAlarmEventEnabled();

		/// <summary>
		/// Get Config to see whether ProwlingAlarmEvent should be enabled
		/// </summary>
		/// <returns>True of False for IsProwlingAlarmEventEnabled</returns>
		[OperationContract]
		bool GetIsProwlingAlarmEventEnabled();

		/// <summary>
		/// Get Config to see whether TimeInZoneAlarmEvent should be enabled
		/// </summary>
		/// <returns>True of False for IsTimeInZoneAlarmEventEnabled</returns>
		[OperationContract]
		bool GetIsTimeInZoneAlarmEventEnabled();

		/// <summary>
		/// Get Config to see whether AdrAlarmEvent should be enabled
		/// </summary>
		/// <returns>True or False for IsAdrAlarmEventEnabled</returns>
		[OperationContract]
		bool GetIsAdrAlarmEventEnabled();

		/// <summary>
		/// Get Config to see whether CapacityAlarmEvent should be enabled
		/// </summary>
		/// <returns>True or False for IsCapacityAlarmEventEnabled</returns>
		[OperationContract]
		bool GetIsCapacityAlarmEventEnabled();

		/// <summary>
		/// Get Config to see whether PlateDetected should be enabled
		/// </summary>
		/// <returns>True or False for PlateDetection</returns>
		[OperationContract]
		bool GetIsPlateDetectedEventEnabled();

		/// <summary>
		/// Get Config to see whether ConnectionEvent should be enabled
		/// </summary>
		/// <returns>True of False for IsConnectionEventsEnabled</returns>
		[OperationContract]
		bool GetIsConnectionEventsEnabled();


		/// <summary>
		/// Set to decide whether or not to raise the Authorized Event
		/// </summary>
		/// <param name="isEnabled">Raise AuthorizedEvent or not</param>
		[OperationContract]
		void SetIsAuthorizedEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the NotAuthorized Event
		/// </summary>
		/// <param name="isEnabled">Raise NotAuthroziedEvent or not</param>
		[OperationContract]
		void SetIsNotAuthorizedEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the Blacklist Event
		/// </summary>
		/// <param name="isEnabled">Raise BlacklistEvent or not</param>
		[OperationContract]
		void SetIsBlacklistAlarmEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the Kamikaze Event
		/// </summary>
		/// <param name="isEnabled">Raise KamikazeAlarmEvent or not</param>
		[OperationContract]
		void SetIsKamikazeAlarmEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the Speed Event
		/// </summary>
		/// <param name="isEnabled">Raise SpeedAlarmEvent or not</param>
		[OperationContract]
		void SetIsSpeedAlarmEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the Prowling Event
		/// </summary>
		/// <param name="isEnabled">Raise ProwlingAlarmEvent or not</param>
		[OperationContract]
		void SetIsProwlingAlarmEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the TimeInZone Event
		/// </summary>
		/// <param name="isEnabled">Raise TimeInZoneAlarmEvent or not</param>
		[OperationContract]
		void SetIsTimeInZoneAlarmEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the Adr Event
		/// </summary>
		/// <param name="isEnabled">Raise AdrAlarmEvent or not</param>
		[OperationContract]
		void SetIsAdrAlarmEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the Capacity Event
		/// </summary>
		/// <param name="isEnabled">Raise CapacityAlarmEvent or not</param>
		[OperationContract]
		void SetIsCapacityAlarmEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the PlateDetected Event
		/// </summary>
		/// <param name="isEnabled">Raise PlateDetected or not</param>
		[OperationContract]
		void SetIsPlateDetectedEventEnabled(bool isEnabled);

		/// <summary>
		/// Set to decide whether or not to raise the Connection Event
		/// </summary>
		/// <param name="isEnabled">Raise ConnectionEvent or not</param>
		[OperationContract]
		void SetIsConnectionEventsEnabled(bool isEnabled);

		/// <summary>
		/// Get the current camera maps
		/// </summary>
		/// <returns>CameraMapModelCollection - the config information</returns>
		[OperationContract]
		CameraMapModelCollection GetCameraMaps();

		/// <summary>
		/// Save the new configuration to be used
		/// </summary>
		/// <param name="maps">CameraMapModelCollection - config info to save</param>
		[OperationContract]
		void SetCameraMaps(CameraMapModelCollection maps);

		/// <summary>
		/// Edit one of the current vx cameras
		/// </summary>
		/// <param name="map">CameraMapModel - Info to edit</param>
		[OperationContract]
		void EditCameraMap(CameraMapModel map);

		/// <summary>
		/// Get the current pelrarix information
		/// </summary>
		/// <returns>PelrarixServerModel - the pelrarix information if available</returns>
		[OperationContract]
		PelrarixServerModel GetPelrarixServer();

		/// <summary>
		/// Save the pelrarix API key and host information
		/// </summary>
		/// <param name="server">PelrarixServerModel - server information to save</param>
		[OperationContract]
		void SetPelrarixServer(PelrarixServerModel server);

		/// <summary>
		/// Get the current connection objects
		/// </summary>
		/// <returns>VxInfo - VideoXpert object info for the connection</returns>
		[OperationContract]
		VxInfo GetVxSettings();

		/// <summary>
		/// Set the VxInfo object with current setting
		/// </summary>
		/// <param name="servers">VideoXpert object info for the connection</param>
		[OperationContract]
		void SetVxSettings(VxInfo servers);

		/// <summary>
		/// Get the port the DalriMex stream service is on
		/// </summary>
		/// <returns>Port number</returns>
		[OperationContract]
		int GetClientPort();

		/// <summary>
		/// Set the port the DalriMex stream service is on
		/// </summary>
		/// <param name="port">Port number</param>
		[OperationContract]
		void SetClientPort(int port);

		/// <summary>
		/// Gets configured Authorized Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetAuthorizedEventProperties();

		/// <summary>
		/// Gets configured NotAuthorized Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetNotAuthorizedEventProperties();

		/// <summary>
		/// Gets configured Blacklist Alarm Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetBlacklistAlarmEventProperties();

		/// <summary>
		/// Gets configured Kamikaze Alarm Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetKamikazeAlarmEventProperties();

		/// <summary>
		/// Gets configured Speed Alarm Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetSpeedAlarmEventProperties();

		/// <summary>
		/// Gets configured Prowling Alarm Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetProwlingAlarmEventProperties();

		/// <summary>
		/// Gets configured TimeInZone Alarm Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetTimeInZoneAlarmEventProperties();

		/// <summary>
		/// Gets configured Adr Alarm Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetAdrAlarmEventProperties();

		/// <summary>
		/// Gets configured Plate Detected Event Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetPlateDetectedEventProperties();

		/// <summary>
		/// Gets configured Event Connection Properties
		/// </summary>
		[OperationContract]
		List<EventPropertyTypes> GetConnectionEventsProperties();

		/// <summary>
		/// Sets configured Authorized Event Properties
		/// </summary>
		[OperationContract]
		void SetAuthorizedEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured NotAuthorized Event Properties
		/// </summary>
		[OperationContract]
		void SetNotAuthorizedEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured Blacklist Alarm Event Properties
		/// </summary>
		[OperationContract]
		void SetBlacklistAlarmEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured Kamikaze Alarm Event Properties
		/// </summary>
		[OperationContract]
		void SetKamikazeAlarmEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured Speed Alarm Event Properties
		/// </summary>
		[OperationContract]
		void SetSpeedAlarmEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured Prowling Alarm Event Properties
		/// </summary>
		[OperationContract]
		void SetProwlingAlarmEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured TimeInZone Alarm Event Properties
		/// </summary>
		[OperationContract]
		void SetTimeInZoneAlarmEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured Adr Alarm Event Properties
		/// </summary>
		[OperationContract]
		void SetAdrAlarmEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured Plate Detected Event Properties
		/// </summary>
		[OperationContract]
		void SetPlateDetectedEventProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Sets configured Event Connection Properties
		/// </summary>
		[OperationContract]
		void SetConnectionEventsProperties(List<EventPropertyTypes> properties);

		/// <summary>
		/// Gets connected to notify it disconnected
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void SubscribeClient();

		/// <summary>
		/// Gets the Vx SDK log level to use
		/// </summary>
		[OperationContract]
		LogLevel.Value GetVxLogLevel();
	}
}
