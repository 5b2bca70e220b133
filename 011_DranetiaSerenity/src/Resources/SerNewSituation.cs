using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
	/// <summary>
	/// Representation object for a New Situation.
	/// </summary>
	public class SerNewSituation
	{
		/// <summary>
		/// This class has its own serialized type tag because it does not derive from the resource
		/// base. Its public Type property is a separate situation-type string sent as "type".
		/// </summary>
		[JsonProperty(PropertyName = "_type")]
		private readonly string _type = "NewSituation";

		/// <summary>
		/// Gets or sets a value indicating whether [acknowledge needed].
		/// </summary>
		[JsonProperty(PropertyName = "ack_needed")]
		public bool AckNeeded { get; set; }

		/// <summary>
		/// Gets or sets the audible loop delay.
		/// </summary>
		[JsonProperty(PropertyName = "audible_loop_delay")]
		public int? AudibleLoopDelay { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [audible notify].
		/// </summary>
		[JsonProperty(PropertyName = "audible_notify")]
		public bool AudibleNotify { get; set; }

		/// <summary>
		/// Gets or sets the audible play count.
		/// </summary>
		[JsonProperty(PropertyName = "audible_play_count")]
		public int? AudiblePlayCount { get; set; }

		/// <summary>
		/// Gets or sets the automatic ack.
		/// </summary>
		[JsonProperty(PropertyName = "auto_ack")]
		public int AutoAck { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [expand banner].
		/// </summary>
		[JsonProperty(PropertyName = "expand_banner")]
		public bool ExpandBanner { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to log.
		/// </summary>
		[JsonProperty(PropertyName = "log")]
		public bool Log { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to notify.
		/// </summary>
		[JsonProperty(PropertyName = "notify")]
		public bool Notify { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [popup banner].
		/// </summary>
		[JsonProperty(PropertyName = "popup_banner")]
		public bool PopupBanner { get; set; }

		/// <summary>
		/// Gets or sets the properties.
		/// </summary>
		[JsonProperty(PropertyName = "properties")]
		public List<string> Properties { get; set; }

		/// <summary>
		/// Gets or sets the severity.
		/// </summary>
		[JsonProperty(PropertyName = "severity")]
		public int? Severity { get; set; }

		/// <summary>
		/// Gets or sets the snooze intervals.
		/// </summary>
		[JsonProperty(PropertyName = "snooze_intervals")]
		public List<int> SnoozeIntervals { get; set; }

		/// <summary>
		/// Gets or sets the source device identifier.
		/// </summary>
		[JsonProperty(PropertyName = "source_device_id")]
		public string SourceDeviceId { get; set; }

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		[JsonProperty(PropertyName = "type")]
		public string Type { get; set; }

		/// <summary>
		/// Gets or sets the type opposite.
		/// </summary>
		[JsonProperty(PropertyName = "type_opposite")]
		public string TypeOpposite { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [Windows event logging].
		/// </summary>
		[JsonProperty(PropertyName = "windows_event_logging")]
		public bool WindowsEventLogging { get; set; }
	}
}
