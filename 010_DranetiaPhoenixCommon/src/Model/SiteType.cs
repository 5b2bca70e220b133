/*
 * Lists site kinds as bit values with Description display text.
 */
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported SU types.
    /// </summary>
    public enum SiteType
    {
		[Description("Unknown")]
		UNKNOWN = 0x00,
		[Description("Endura")]
		ENDURA = 0x01,
		[Description("VX")]
		VX = 0x02,
		/// <summary>
		/// ALL is 0|1|2 = 3.
		/// </summary>
		[Description("All")]
		ALL = UNKNOWN | ENDURA | VX
    }
}
