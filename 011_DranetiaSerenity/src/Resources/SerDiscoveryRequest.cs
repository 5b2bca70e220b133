/*
 * Request body for starting discovery; Protocols starts as an empty list that callers fill, while
 * DeviceSearch stays null unless set.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dranetia.Serenity.Resources
{
	internal class SerDiscoveryRequest : SerResourceBase
	{
		[JsonProperty("protocols")]
		public List<string> Protocols { get; } = new List<string>();

		public SerDiscoveryRequest()
		{
			Type = "DiscoveryRequest";
		}

		[JsonProperty("search_at")]
		public List<SerDeviceSearch> DeviceSearch { get; set; }
	}
}
