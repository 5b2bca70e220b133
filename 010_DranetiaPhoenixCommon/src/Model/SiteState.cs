using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported site states.
    /// </summary>
    public enum SiteState
    {
		[Description("Unknown")]
        UNKNOWN = 0x00,

		[Description("Online")]
		ONLINE = 0x01,

		[Description("Offline")]
		OFFLINE = 0x02,

		/// <summary>
		/// ALL = 0|1|2 = 3. UNKNOWN is 0, so it adds no bit to ALL.
		/// </summary>
		[Description("All")]
		ALL = UNKNOWN | ONLINE | OFFLINE,

		// The names the REST client's connections use: a connection that passed its test is
		// enabled (online), one that failed is disabled (offline).
		Enabled = ONLINE,
		Disabled = OFFLINE
    }
}
