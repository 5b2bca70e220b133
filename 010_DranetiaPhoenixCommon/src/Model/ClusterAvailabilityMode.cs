using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported load balancing types.
    /// </summary>
    public enum ClusterAvailabilityMode
    {
		/// <summary>
		/// These Description strings are snake_case tokens rather than display text, so treat them
		/// as exact values.
		/// </summary>
		[Description("external_load_balancer")]
        ExternalLoadBalancer,

		[Description("vx_load_balancing")]
		VxLoadBalancing
    }
}
