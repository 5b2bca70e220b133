/*
 * Numbers video stream sources from PRIMARY at 0 through DENARY at 9, then the combined
 * PRIMARY_SECONDARY at 10 and NONE at 11. The zero default of an unset field is therefore PRIMARY,
 * not NONE.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported video source types.
    /// </summary>
    public enum VideoStreamSourceType
    {
        [Description("Primary")]
        PRIMARY = 0x00,
        [Description("Secondary")]
        SECONDARY = 0x01,
        [Description("tertiary")]
        TERTIARY = 0x02,
        [Description("quaternary")]
        QUATERNARY = 0x03,
        [Description("quinary")]
        QUINARY = 0x04,
        [Description("senary")]
        SENARY = 0x05,
        [Description("septenary")]
        SEPTENARY = 0x06,
        [Description("octonary")]
        OCTONARY = 0x07,
        [Description("nonary")]
        NONARY = 0x08,
        [Description("denary")]
        DENARY = 0x09,
        /// <summary>
        /// PRIMARY_SECONDARY is its own value, 10, not PRIMARY|SECONDARY, which would give 0|1 = 1,
        /// the same as SECONDARY.
        /// </summary>
        [Description("Primary + Secondary")]
        PRIMARY_SECONDARY = 0x0A,
        [Description("None")]
        NONE = 0x0B,

        // The names the REST client's storage settings use for the same values.
        Null = NONE,
        /// <summary>
        /// Each alias shares its value, so parsing either spelling yields the same member, and
        /// turning the value back into a name may give either spelling.
        /// </summary>
        Primary = PRIMARY,
        Secondary = SECONDARY,
        Tertiary = TERTIARY,
        PrimarySecondary = PRIMARY_SECONDARY
    }
}
