/*
 * Holds per-tab display settings stored under a settings key: video quality, aspect ratio, cell
 * spacing and default workspace owner. The internal converter makes Json.NET create a
 * SerTabStoredSettings whenever it must deserialize the ISerTabStoredSettings interface.
 */
using System;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.DataTypes.Video;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerTabStoredSettingsConverter : CustomCreationConverter<ISerTabStoredSettings>
    {
        public override ISerTabStoredSettings Create(Type objectType)
        {
            return new SerTabStoredSettings();
        }
    }

    public class SerTabStoredSettings : ISerTabStoredSettings
    {
        #region .ctor
        /// <summary>
        /// Used by the converter's Create. It leaves VideoQuality at its enum default, not the
        /// HighQuality that a new SerTab starts with.
        /// </summary>
        public SerTabStoredSettings()
        {
        }

        /// <summary>
        /// Stores each argument as given, so a null aspect ratio or spacing flag stays null in the
        /// settings.
        /// </summary>
        public SerTabStoredSettings(Guid tabSettingsKey, VideoQuality quality, string defaultWorkspaceOwner, VideoAspectRatioMode? aspectRatio, bool? collapseSpaceBetweenCells)
        {
            TabSettingsKey = tabSettingsKey;
            VideoQuality = quality;
            DefaultWorkspaceOwner = defaultWorkspaceOwner;
            VideoAspectRatio = aspectRatio;
            CollapseSpaceBetweenCells = collapseSpaceBetweenCells;
        }

        #endregion

        #region Properties
        public Guid TabSettingsKey { get; set; }

        public VideoQuality VideoQuality { get; set; }

        public VideoAspectRatioMode? VideoAspectRatio { get; set; }

        public bool? CollapseSpaceBetweenCells { get; set; }

        public string DefaultWorkspaceOwner { get; set; }
        #endregion
    }
}
