using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.DataTypes.Video;
using System;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Per-tab video settings kept between sessions. Enums are written as names, so renaming an
    /// enum member breaks earlier stored data.
    /// </summary>
    public interface ISerTabStoredSettings
    {
        /// <summary>
        ///  Key for which this settings belongs to.
        ///  We calculate this based on values for each SRC in the tab (see ISRCRef)
        /// </summary>
        Guid TabSettingsKey { get; set; }

        /// <summary>
        ///  Stored Video Quality setting for the tab
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        VideoQuality VideoQuality { get; set; }

        /// <summary>
        ///  Stored Video Aspect Ratio setting for the tab
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        VideoAspectRatioMode? VideoAspectRatio { get; set; }

        /// <summary>
        ///  Stored setting to collapse space between tiles for the tab
        /// </summary>
        bool? CollapseSpaceBetweenCells { get; set; }

        /// <summary>
        ///  Stored Default Workspace Owner for the tab
        /// </summary>
        string DefaultWorkspaceOwner { get; set; }
    }
}
