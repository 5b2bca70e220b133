namespace DalriMex.Services.Settings.Models
{
	using System;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	using DalriMex.Models;
	using static Const;

	/// <summary>
	/// Stores Settings for DalriMex
	/// </summary>
	[Serializable]
	[DataContract]
	public class PelrarixSettingsModel
	{
		/// <summary>
		/// VideoXpert Host
		/// </summary>
		[DataMember]
		public string VideoXpertHost { get; set; }

		/// <summary>
		/// VideoXpert Port
		/// </summary>
		[DataMember]
		public ushort VideoXpertPort { get; set; } = 443;

		/// <summary>
		/// VideoXpert User
		/// </summary>
		[DataMember]
		public string VideoXpertUser { get; set; } = "admin";

		/// <summary>
		/// VideoXpert Password
		/// </summary>
		[DataMember]
		public string VideoXpertPassword { get; set; }

		/// <summary>
		/// Pelrarix Address
		/// </summary>
		[DataMember]
		public string PelrarixAddress { get; set; }

		/// <summary>
		/// Pelrarix Api Key
		/// </summary>
		[DataMember]
		public string PelrarixApiKey { get; set; }

		/// <summary>
		/// Is the Not-Authorized Event Enabled
		/// </summary>
		[DataMember]
		public bool IsNotAuthorizedEventEnabled { get; set; }

		/// <summary>
		/// Is the Kamikaze Alarm Event Enabled
		/// </summary>
		[DataMember]
		public bool IsKamikazeAlarmEventEnabled { get; set; }

		/// <summary>
		/// Is the Speed Alarm Event Enabled
		/// </summary>
		[DataMember]
		public bool IsSpeedAlarmEventEnabled { get; set; }

		/// <summary>
		/// Is the Prowling Alarm Event Enabled
		/// </summary>
		[DataMember]
		public bool IsProwlingAlarmEventEnabled { get; set; }

		/// <summary>
		/// Is the TimeInZone Alarm Event Enabled
		/// </summary>
		[DataMember]
		public bool IsTimeInZoneAlarmEventEnabled { get; set; }

		/// <summary>
		/// Is the Adr Alarm Event Enabled
		/// </summary>
		[DataMember]
		public bool IsAdrAlarmEventEnabled { get; set; }

		/// <summary>
		/// Is the Capacity Alarm Event Enabled
		/// </summary>
		[DataMember]
		public bool IsCapacityAlarmEventEnabled { get; set; }

		/// <summary>
		/// Is the Plate Detected Event Enabled
		/// </summary>
		[DataMember]
		public bool IsPlateDetectedEventEnabled { get; set; }

		/// <summary>
		/// Is the Pelrarix Connection Events Enabled
		/// </summary>
		[DataMember]
		public bool IsConnectionEventsEnabled { get; set; }

		/// <summary>
		/// Is the Authorized Event Enabled
		/// </summary>
		[DataMember]
		public bool IsAuthorizedEventEnabled { get; set; } = true;

		/// <summary>
		/// Is the blacklist alarm event enabled
		/// </summary>
		[DataMember]
		public bool IsBlacklistAlarmEventEnabled { get; set; } = true;

		/// <summary>
		/// Authorized Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> AuthorizedEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Not-Authorized Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> NotAuthorizedEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Blacklist Alarm Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> BlacklistAlarmEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Kamikaze Alarm Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> KamikazeAlarmEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Speed Alarm Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> SpeedAlarmEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Prowling Alarm Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> ProwlingAlarmEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// TimeInZone Alarm Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> TimeInZoneAlarmEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Adr Alarm Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> AdrAlarmEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Plate Detected Event Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> PlateDetectedEventProperties { get; set; } = new List<EventPropertyTypes>();

		/// <summary>
		/// Pelrarix Connection Events Properties
		/// </summary>
		[DataMember]
		public List<EventPropertyTypes> ConnectionEventsProperties { get; set; } = new List<EventPropertyTypes>();
		
		/// <summary>
		/// Handle to all camera maps
		/// </summary>
		[DataMember]
		public CameraMapModelCollection CameraMaps { get; set; } = new CameraMapModelCollection();

		/// <summary>
		/// Client port
		/// </summary>
		[DataMember]
		public int ClientPort { get; set; } = 8523;

		/// <summary>
		/// Log level save state
		/// </summary>
		[DataMember]
		public LogLevels LogLevel { get; set; } = LogLevels.Info;
	}
}
