/*
 * Contract for a tab's video quality setting, keyed by a settings Guid, with a default workspace
 * owner.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.DataTypes.Video;
using System;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerTabVideoQuality
    {
        Guid TabSettingsKey { get; set; }

        /// <summary>
        /// Written to JSON as text rather than a number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        VideoQuality VideoQuality { get; set; }
        
        string DefaultWorkspaceOwner { get; set; }
    }
}
