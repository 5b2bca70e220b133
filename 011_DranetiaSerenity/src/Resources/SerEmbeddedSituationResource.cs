/*
 * Maps a resource's JSON onto internal notifications and resources properties, read from two
 * relation keys by Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Resources;
using Dranetia.Serenity.Resources;
using static Dranetia.Serenity.Resources.SerNotification;

namespace Dranetia.Serenity.Resources
{
    class SerEmbeddedSituationResource : SerResourceBase
    {
        [JsonProperty("/dranetia/rel/notifications")]
        internal SerNotifications Notifications { get; set; }
        [JsonProperty("/dranetia/rel/resources")]
        internal SerResources Resources { get; set; }
    }
}
