using Dranetia.Phoenix.Common.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Phoenix.Interfaces.Ptz;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Represents a collection of ptz preset resources as returned from query to the /dranetia/rel/ptz_presets link.
    /// </summary>
    public class SerPtzPresets : SerCollectionBase<SerPtzPreset>
    {
        /// <summary>
        /// Link relations whose presence in Links acts as the user's permission for each
        /// collection-level action.
        /// </summary>
        public const string ADD_DIGITAL_PRESET_LINK = "/dranetia/rel/add_digital_preset";
        public const string TRIGGER_PRESET_LINK = "/dranetia/rel/trigger_preset";
        public const string ADD_PRESET_LINK = "/dranetia/rel/add_preset";

        /// <summary>
        /// An array of preset objects.
        /// </summary>
        [JsonProperty(PropertyName = "ptz_presets")]
        public override List<SerPtzPreset> Items { get; set; }

        /// <summary>
        /// Sets the client for a response object.
        /// </summary>
        /// <argument name="client">Reference to the client so we can send messages.</argument>
        public void SetClient(ISerenityClient client)
        {
            // Presets built by deserialization need a client before their trigger, delete or
            // reposition delegates are used; a null list is skipped.
            if (Items != null)
            {
                foreach (var preset in Items)
                {
                    preset.Client = client;
                }
            }
        }

        /// <summary>
        /// Create a set of IPreset objects from the collection of preset objects
        /// represented by this object.
        /// </summary>
        public ISet<IPreset> AsSet()
        {
            if (Items == null)
            {
                return new HashSet<IPreset>();
            }
            // Delete and reposition delegates are set only when the matching link is present, so
            // consumers treat a null delegate as the action not being allowed.
            return new HashSet<IPreset>(
                Items.Select(p =>
                new Phoenix.DataTypes.Ptz.Preset(
                    p.Name, p.Description,
                    p.Trigger,
                    p.CanDelete ? p.DeleteAsync : (Func<Task<bool>>)null,
                    p.CanReposition ? p.Reposition : (Func<Task<bool>>)null)));
        }

        /// <summary>
        /// This function returns true if add digital preset link is available
        /// </summary>
        [JsonIgnore]
        public bool HasAddDigitalPresetPermission
        {
            get
            {
                // Check for add preset link
                if (Links != null && Links.TryGetValue(ADD_DIGITAL_PRESET_LINK, out var addPresetLink))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// This function will add a digital preset
        /// </summary>
        /// <param name="name">Name to associate with the preset</param>
        /// <param name="x">Location data</param>
        /// <param name="y">Location data</param>
        /// <param name="z">Location data(always 0)</param>
        /// <param name="description">Description for the preset</param>
        /// <returns>true if successful, false otherwise</returns>
        public async Task<bool> AddDigitalPreset(string name, double x, double y, double z, string description)
        {
            // Check for add preset link
            string addPresetLink = null;
            // Returns false when the link is missing from a present dictionary; when Links is null
            // the check is skipped and the post goes ahead with a null link.
            if (Links != null && !Links.TryGetValue(ADD_DIGITAL_PRESET_LINK, out addPresetLink))
            {
                return false;
            }

            // Only a warning is logged here; any change of Z to 0 would have to happen in
            // SerNewDigitalPtzPreset, since the original value is passed on.
            if (z < 0.0d)
            {
                Log.Warn("Cannot add digital preset with Z < 0. Z will be changed to 0.");
            }

            var preset = new SerNewDigitalPtzPreset(name, x, y, z, description);

            try
            {
                // Post the new digital preset
                HttpResponseMessage result = await Client.PostSerenityResourceAsync(addPresetLink, preset);
             
                // Both 200 OK and 201 Created count as success; a null response counts as failure.
                if (result == null || (result.StatusCode != HttpStatusCode.OK && result.StatusCode != HttpStatusCode.Created))
                {
                    Log.Error($"ERROR! AddDigitalPreset Failed for preset {preset}: " + result?.ReasonPhrase);
                    return false;
                }
            }
            catch(Exception exc)
            {
                // Exceptions from the post are logged and reported as false rather than rethrown.
                Log.Error($"AddDigitalPreset Failed for preset {preset}.", exc);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true if user has trigger permission
        /// </summary>
        [JsonIgnore]
        public bool HasTriggerPresetPermission
        {
            // False when Links is null or lacks the trigger link.
            get { return Links?.ContainsKey(TRIGGER_PRESET_LINK) ?? false; }
        }
      
        /// <summary>
        /// This function will trigger the preset.
        /// </summary>
        /// <param name="index">int - integer value of preset to trigger</param>
        public async Task TriggerPreset(int index)
        {            
            string triggerPresetLink = null;

            // With no links or no trigger link nothing is sent and no error is logged.
            if (Links?.TryGetValue(TRIGGER_PRESET_LINK, out triggerPresetLink) ?? false)
            {
                try
                {
                    // The preset index is posted as an integer body, for example index 3 sends a
                    // value of 3.
                    var replayMessage = new SerInteger { Value = index };
                    HttpResponseMessage result = await Client.PostSerenityResourceAsync(triggerPresetLink, replayMessage, responseType: ResponseType.JSON);
                    // Only 200 OK is treated as success here, and other results are logged at info
                    // level, not as errors.
                    if (result == null || result.StatusCode != HttpStatusCode.OK)
                    {
                        Log.Info("There may have been an error sending the trigger preset command: " + result?.ReasonPhrase);
                    }
                }
                catch(SerenityException e)
                {
                    // All failures are logged and swallowed; the caller gets no indication of
                    // failure.
                    Log.Error("A serenity error occured while sending the trigger preset command.", e);
                }
                catch(Exception e)
                {
                    Log.Error("An error occured while sending the trigger preset command.", e);
                }
            }
        }

        /// <summary>
        /// This function returns true if the user can add a preset
        /// </summary>
        [JsonIgnore]
        public bool HasAddPresetPermission
        {
            get
            {
                // Check for add preset link
                if (Links != null && Links.TryGetValue(ADD_PRESET_LINK, out var addPresetLink))
                {
                    return true;
                }

                return false;
            }
        }
        
        /// <summary>
        /// This function will add a preset
        /// </summary>
        /// <param name="index">int - index to be used for the newly created preset</param>
        /// <returns>true if successful, false otherwise</returns>
        public async Task<bool> AddPreset(int index)
        {
            // As in AddDigitalPreset, a null Links skips this check and the post proceeds with a
            // null link.
            string addPresetLink = null;
            // Check for add preset link
            if (Links != null && !Links.TryGetValue(ADD_PRESET_LINK, out addPresetLink))
            {
                return false;
            }
            var newPtzPreset = new SerNewPtzPreset(index);
            try
            {
                HttpResponseMessage result = await Client.PostSerenityResourceAsync(addPresetLink, newPtzPreset);             
                // Both 200 OK and 201 Created count as success; a null response counts as failure.
                if (result == null || (result.StatusCode != HttpStatusCode.OK && result.StatusCode != HttpStatusCode.Created))
                {
                    Log.Debug("ERROR! AddPreset Failed: " + result?.ReasonPhrase);
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Failures here are logged only at debug level, unlike AddDigitalPreset which logs
                // errors.
                Log.DebugException("AddPreset Failed.", exc);
                return false;
            }
            return true;
        }
    }
}
