/*
 * Lists site discovery states as separate bits, with display text in Description attributes.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported site Discovery types.
    /// </summary>
    public enum DiscoveryStatus
    {
		[Description("None")]
        NONE = 0x00,

		[Description("Discovered")]
		DISCOVERED = 0x01,

		[Description("Initialized")]
		INITIALIZED = 0x02,

		[Description("Has Error")]
		HAS_ERROR = 0x04,

		/// <summary>
		/// ALL is 1|2|4 = 7, so NONE (0) is left out.
		/// </summary>
		[Description("All")]
		ALL = DISCOVERED | INITIALIZED | HAS_ERROR
    }
}
