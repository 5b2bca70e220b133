/*
 * Represents a notification's recipients as lists of role ids and user ids that can be edited and
 * saved back.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using System.Collections.Generic;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    public class SerNotification : ModifiableResource, ISerNotification
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "role_ids")]
        public List<string> RoleIds { get; set; }

        [JsonProperty(PropertyName = "user_ids")]
        public List<string> UserIds { get; set; }

        protected override void OnDeserialized()
        {
            // Only UserIds gets an empty default after loading; RoleIds stays null if the payload
            // omits it.
            if (UserIds is null)
            {
                UserIds = new List<string>();
            }
        }

        protected override object GetEditResource()
        {
            // The anonymous member names match the JSON keys and Id is left out, so an edit sends
            // only the two lists.
            return new
            {
                role_ids = RoleIds,
                user_ids = UserIds
            };
        }
    }
}
