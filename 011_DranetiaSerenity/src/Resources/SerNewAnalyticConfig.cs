/*
 * Request body for creating an analytic configuration: a minimum confidence, an optional PTZ
 * preset name and a size, tagged with the NewAnalyticConfig type.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
	public class SerNewAnalyticConfig : SerResourceBase, ISerNewAnalyticConfig
	{
		public SerNewAnalyticConfig()
		{
			Type = "NewAnalyticConfig";
		}

		[JsonProperty(PropertyName = "min_confidence")]
		public double MinConfidence { get; set; }

		[JsonProperty(PropertyName = "ptz_preset_name")]
		public string PtzPresetName { get; set; }

		[JsonProperty(PropertyName = "size")]
		public SerResolution Size { get; set; }
	}
}
