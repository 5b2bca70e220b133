using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources
{
	/// <summary>
	/// Reader representation for create report templates object per the Serenity TAG Relationship.
	/// </summary>
	public class SerNewReportTemplate : SerResourceBase, ISerReportTemplateBase
	{
		public SerNewReportTemplate()
		{
			Type = "NewReportTemplate";
		}

		/// <summary>
		/// How many minutes, from the time the report is generated, the report should apply to.
		/// </summary>
		[JsonProperty("duration")]
		public int Duration { get; set; }

		/// <summary>
		/// When, and if, the report is to recur until, if the recurrence value is occurred.
		/// </summary>
		[JsonProperty("end_time")]
		public System.DateTime? EndTime { get; set; }

		/// <summary>
		/// Gets the fields.
		/// </summary>
		[JsonProperty("fields")]
		public IList<SerReportField> Fields { get; set; }

		/// <summary>
		/// Gets the filters.
		/// </summary>
		[JsonProperty("filters")]
		public IList<SerReportFilter> Filters { get; set; }

		/// <summary>
		/// Gets the format of the report.
		/// </summary>
		[JsonProperty("format")]
		public SerReportFormat Format { get; set; }

		/// <summary>
		/// The number of minutes between report runs, if recurring.
		/// </summary>
		[JsonProperty("interval")]
		public SerTimeInterval? Interval { get; set; }

		/// <summary>
		/// Gets the language.
		/// </summary>
		[JsonProperty("language")]
		public SerLanguage? Language { get; set; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		[JsonProperty("name")]
		public string Name { get; set; }

		/// <summary>
		/// The state of the recurrence schedule.
		/// </summary>
		[JsonProperty("recur")]
		public IList<SerDayOfWeek> Recur { get; set; }

		/// <summary>
		/// Which days and what time the report should recur on.
		/// </summary>
		[JsonProperty("recur_time")]
		public SerTimeOfDay RecurTime { get; set; }

		/// <summary>
		/// Gets the storage location.
		/// </summary>
		[JsonProperty("storage_location")]
		public SerNetworkStorageInfo StorageLocation { get; set; }

		/// <summary>
		/// Gets the type.
		/// </summary>
		[JsonProperty("type")]
		public SerReportType ReportType { get; set; }
	}
}
