using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Interfaces.Ptz;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Represents a collection of ptz pattern resources as returned from query to the /dranetia/rel/ptz_patterns link.
    /// </summary>
    public class SerPtzPatterns : SerResourceBase
    {
        /// <summary>
        /// An array of pattern objects.
        /// </summary>
        [JsonProperty(PropertyName = "ptz_patterns")]
        public List<SerPtzPattern> Items { get; set; }

        /// <summary>
        /// Patterns deserialized from JSON carry no client, so this must run before Trigger or
        /// AsSet delegates are used; a null list is skipped.
        /// </summary>
        public void SetClient(ISerenityClient client)
        {
            if(Items != null)
            {
                foreach(var pattern in Items)
                {
                    pattern.Client = client;
                }
            }
        }

        public async Task<bool> HaltPatterns()
        {
            string haltLink = string.Empty;
            // Returns false when there are no links or no halt link, without sending anything.
            if (Links?.TryGetValue("/dranetia/rel/halt", out haltLink) ?? false)
            {
                try
                {
                    // A null response or a non-success status both yield false.
                    return (await Client.PostSerenityResourceAsync(haltLink, string.Empty))?.IsSuccessStatusCode == true;
                }
                catch (SerenityException e)
                {
                    // Errors are logged and swallowed, so the method reports failure by returning
                    // false rather than throwing.
                    Log.Error("A serenity error occured while sending the halt pattern command.", e);
                }
                catch (Exception e)
                {
                    Log.Error("An error occured while sending the halt pattern command.", e);
                }
            }

            return false;
        }

        /// <summary>
        /// Create a set of IPreset objects from the collection of pattern objects
        /// represented by this object.
        /// </summary>
        public ISet<IPreset> AsSet()
        {
            // A missing pattern list yields an empty set instead of null, so callers can enumerate
            // it directly.
            if (Items == null)
            {
                return new HashSet<IPreset>();
            }
            // Each preset wraps the pattern's Trigger as a delegate, so invoking it later posts
            // through whatever client the pattern holds at that time.
            return new HashSet<IPreset>(Items.Select(p => new Phoenix.DataTypes.Ptz.Preset(p.Name, p.Description, p.Trigger)));
        }
    }
}
