/*
 * Lists site commissioning states as separate bits, with display text in Description attributes.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported site Commission types.
    /// </summary>
    public enum CommissionStatus
    {
		[Description("None")]
        NONE = 0x00,

		[Description("Unknown")]
		UNKNOWN = 0x01,

		[Description("Commissioned")]
		COMMISSIONED = 0x02,

		[Description("Not Commissioned")]
		NOT_COMMISSIONED = 0x04,

		/// <summary>
		/// ALL ORs the three non-zero bits, 1|2|4 = 7, so NONE (0) is left out.
		/// </summary>
		[Description("All")]
		ALL = UNKNOWN | COMMISSIONED | NOT_COMMISSIONED
    }
}
