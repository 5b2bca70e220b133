using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Dranetia.Serenity.Interfaces.Transport;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// An individual ptz pattern resource as returned from query to the /dranetia/rel/ptz_patterns link.
    /// </summary>
    public class SerPtzPattern : SerResourceBase
    {
        /// <summary>
        /// Pattern name. 8-29 character length limit.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Pattern description. 0-64 character length limit.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Triggers replay of ptz pattern recording. 
        /// </summary>
        public async Task Trigger()
        {
            // The initial empty string is overwritten by TryGetValue, so only a found link is ever
            // posted to.
            var triggerLink = string.Empty;
            // With no trigger link the call does nothing; callers cannot tell a skipped trigger
            // from one that was sent, and the response status is not checked.
            if (Links.TryGetValue(@"/dranetia/rel/trigger", out triggerLink))
            {
                await Client.PostSerenityResourceAsync(triggerLink, string.Empty);
            }
        }
    }
}
