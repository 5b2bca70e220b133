using Dranetia.Phoenix.Common.Logging;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// An individual ptz preset resource as returned from query to the /dranetia/rel/ptz_presets link.
    /// </summary>
    public class SerPtzPreset : ModifiableResource
    {
        /// <summary>
        /// Link relation keys whose presence in Links grants the matching action for this preset.
        /// </summary>
        internal static class LinkKeys
        {
            public const string TRIGGER = "/dranetia/rel/trigger";
            public const string REPOSITION = "/dranetia/rel/reposition";
        }

        /// <summary>
        /// Constructor to initialize the Client.
        /// </summary>
        /// <param name="client">The REST client used to perform requests</param>
        public SerPtzPreset(ISerenityClient client)
        {
            // The client is needed by Trigger, Reposition and DeleteAsync, which post to links on
            // this resource.
            Client = client;
        }
        
        /// <summary>
        /// Preset name. 8-29 character length limit.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Preset description. 0-64 character length limit.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Digital architecture
        /// </summary>
        [JsonProperty(PropertyName = "digital")]
        public bool IsDigital { get; set; }

        [JsonProperty(PropertyName = "x")]
        public float X { get; set; }

        [JsonProperty(PropertyName = "y")]
        public float Y { get; set; }

        [JsonProperty(PropertyName = "z")]
        public float Z { get; set; }

        /// <summary>
        /// Determines whether this preset has reposition capability.
        /// </summary>
        [JsonIgnore]
        public bool CanReposition
        {
            // Only the presence of the link matters; its value is discarded.
            get
            {
                // Check for the reposition link.
                if (Links != null && Links.TryGetValue(LinkKeys.REPOSITION, out var repositionLink))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Triggers preset position. 
        /// </summary>
        public async Task Trigger()
        {
            var triggerLink = string.Empty;
            // Unlike CanReposition, this does not guard against a null Links dictionary.
            if (Links.TryGetValue(LinkKeys.TRIGGER, out triggerLink))
            {
                // The response is not checked, so a failed trigger is silent.
                await Client.PostSerenityResourceAsync(triggerLink, string.Empty);
            }
        }

        /// <summary>
        /// Repositions a digital preset. 
        /// </summary>
        public async Task<bool> Reposition()
        {
            // Without the reposition link this returns false and no request is sent.
            if (Links.TryGetValue(LinkKeys.REPOSITION, out var repositionLink))
            {
                try
                {
                    // Exceptions are logged below and turned into false; a null response reaches
                    // that handler too.
                    return (await Client.PostSerenityResourceAsync(repositionLink, string.Empty)).IsSuccessStatusCode;
                }
                catch(System.Exception exc)
                {
                    Log.Error("Failed to reposition resource.", exc);
                }
            }

            return false;
        }
    }
}
