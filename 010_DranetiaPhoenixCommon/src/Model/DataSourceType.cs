/*
 * Lists data source kinds as bit values with Description display text.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported video types.
    /// </summary>
    public enum DataSourceType
    {
        [Description("Unknown")]
        UNKNOWN = 0x00,

        [Description("Audio")]
        AUDIO = 0x1,

        [Description("Video")]
        VIDEO = 0x02,

        /// <summary>
        /// ALL is 0|1|2 = 3, covering audio and video; METADATA (4) is declared after it and is not
        /// part of it.
        /// </summary>
        [Description("All")]
        ALL = UNKNOWN | AUDIO | VIDEO,

        [Description("Metadata")]
        METADATA = 0x4
    }
}
