/*
 * Body for a relay trigger, holding only the relay state under the "state" key.
 */
using RelayState = Dranetia.Serenity.Enums.RelayState;
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
	class SerRelayTrigger : SerResourceBase, ISerRelayTrigger
	{

		[JsonProperty(PropertyName = "state")]
		public RelayState State { get; set; }
	}
}
