/*
 * Lists site authentication states as separate bits, with display text in Description attributes.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported site authentication types.
    /// </summary>
    public enum AuthenticationStatus
    {
		[Description("None")]
        NONE = 0x00,

		[Description("Unknown")]
		UNKNOWN = 0x01,

		[Description("Authenticated")]
		AUTHENTICATED = 0x02,

		[Description("Not Authenticated")]
		NOT_AUTHENTICATED = 0x04,

		/// <summary>
		/// ALL ORs the three non-zero bits, 1|2|4 = 7, so NONE (0) is left out.
		/// </summary>
		[Description("All")]
		ALL = UNKNOWN | AUTHENTICATED | NOT_AUTHENTICATED
    }
}
