using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
	/// <summary>
	/// Represents a request to create a new report.
	/// </summary>
	public class SerNewReport : SerResourceBase
	{
		public SerNewReport()
		{
			Type = "NewReport";
		}

		/// <summary>
		/// The name of the report.
		/// </summary>
		[JsonProperty("name")]
		public string Name { get; set; }

		/// <summary>
		/// The resource identifier of the report template.
		/// </summary>
		[JsonProperty("template_id")]
		public string TemplateId { get; set; }
	}
}
