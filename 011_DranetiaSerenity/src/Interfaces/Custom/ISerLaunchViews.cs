/*
 * Request to show views on destinations, with a common header, the sender's name, the
 * view-to-destination mapping and a force_acceptance flag, each under a snake_case JSON key.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Interfaces.Custom
{
    public interface ISerLaunchViews
    {
        [JsonProperty("common_header")]
        ISerCommonHeader CommonHeader { get; set; }

        [JsonProperty("originators_name")]
        string OriginatorsName { get; set; }

        [JsonProperty("views_to_destinations")]
        ISerViewsToDestinations ViewsToDestinations { get; set; }

        [JsonProperty("force_acceptance")]
        bool ForceAcceptance { get; set; }
    }
}
