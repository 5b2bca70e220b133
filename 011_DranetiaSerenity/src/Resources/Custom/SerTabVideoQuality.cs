/*
 * Mutable class behind ISerTabVideoQuality, used where the interface must be built, such as during
 * JSON reading.
 */
using Dranetia.Phoenix.DataTypes.Video;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerTabVideoQuality : ISerTabVideoQuality
    {
        /// <summary>
        /// The converter calls this, and Json.NET then fills the properties.
        /// </summary>
        public SerTabVideoQuality() { }

        /// <summary>
        /// Stores all three values as given, with no checks, so a null owner is kept.
        /// </summary>
        public SerTabVideoQuality(Guid tabSettingsKey, VideoQuality quality, string defaultWorkspaceOwner)
        {
            TabSettingsKey = tabSettingsKey;
            VideoQuality = quality;
            DefaultWorkspaceOwner = defaultWorkspaceOwner;
        }

        public Guid TabSettingsKey { get; set; }

        public VideoQuality VideoQuality { get; set; }

        public string DefaultWorkspaceOwner { get; set; }
    }

}
