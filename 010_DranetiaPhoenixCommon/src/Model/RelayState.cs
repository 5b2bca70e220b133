/*
 * Lists relay states with Description display text. Implicit values are UNKNOWN 0, ACTIVE 1 and
 * INACTIVE 2.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents the RelayState enum.
    /// </summary>
    public enum RelayState
    {
		[Description("Unknown")]
		UNKNOWN,

		[Description("Active")]
		ACTIVE,

		[Description("Inactive")]
		INACTIVE
    }
}
