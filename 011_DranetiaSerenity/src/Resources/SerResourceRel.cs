/*
 * Represents a relation between resources, with its linked flag and resource reference. SetLink
 * patches the flag through the resource's edit link. A forbidden reply is turned into a
 * SerenityException carrying the server's error code, while other failures are only logged.
 */
using System;
using System.Net.Http;

using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;
using System.Net;
using Dranetia.Serenity.Exceptions;

namespace Dranetia.Serenity.Resources
{
    public class SerResourceRel : SerResourceBase
    {
        [JsonProperty(PropertyName = "linked")]
        public bool Linked { get; set; }

        [JsonProperty(PropertyName = "resource_ref")]
        public SerResourceRef ResourceRef { get; set; }

        /// <summary>
        /// Changes the link of the Relay Trigger
        /// </summary>
        /// <param name="isLinked"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task SetLink(System.Boolean isLinked)
        {
            string patchLink = null;

            if (Links.TryGetValue(EDIT_LINK, out patchLink))
            {
                // A fresh instance sets only Linked, so ResourceRef and the other reference fields
                // stay null for the null-ignoring patch.
                var req = new SerResourceRel();
                req.Linked = isLinked;
                
                var response = await Client.PatchSerenityResourceIgnoreNullsAsync(patchLink, req);

                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == HttpStatusCode.Forbidden)
                    {
                        // example message in response when server refuses to link a trigger because of an existing link by another user
                        //
                        // {
                        //    "code": "Serenity.Error.TriggerOutputLocked.User",
                        //    "message": "Serenity.Om.TriggerOutput",
                        //    "params": [
                        //        "<user name>" 
                        //    ]
                        // }
                        var error = JsonConvert.DeserializeObject<SerError>(await response.Content.ReadAsStringAsync());
                        // The deserialized error's Code becomes the exception's code, next to the
                        // status.
                        throw new SerenityException(response.StatusCode, error.Code);
                    }
                    else // any other status code indicates an error
                    {
                        Log.Debug($"Error patching relayTrigger : {response.StatusCode}");
                    }
                }
            }
            else
            {
                Log.Debug("Error: Relay Trigger Link: /dranetia/rel/trigger not found");
            }
        }

        /// <summary>
        /// Relation key for the related resource; SetLink does not read it.
        /// </summary>
        public static string RESOURCE_LINK = "/dranetia/rel/resource";
        /// <summary>
        /// Key in Links whose href SetLink patches.
        /// </summary>
        public static string EDIT_LINK = "edit";
    }
}
