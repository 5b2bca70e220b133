/*
 * Forms the body posted to create a monitor, carrying the device id, layout, name and optional
 * number under their JSON keys.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
	public class SerNewMonitor : SerResourceBase
	{
        #region Json properties to be sent in POST

	    [JsonProperty("device_id")]
	    public string DeviceId { get; set; }

        [JsonProperty("layout")]
	    public CellLayout CellLayout{ get; set; }

        [JsonProperty("name")]
	    public string Name { get; set; }

        [JsonProperty("number")]
	    public int? Number { get; set; }
	    #endregion// Json properties to be sent in POST
    }
}
