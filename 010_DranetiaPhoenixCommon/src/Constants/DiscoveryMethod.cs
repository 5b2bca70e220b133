/*
 * Ways to run discovery: by one address, by an IP range, or quick discovery. Each carries a
 * Description text.
 */
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Constants
{
    public enum DiscoveryMethod
    {
        [Description("Discover by IP or Hostname")]
        DISCOVER_BY_IP_OR_HOSTNAME,

        [Description("Discover by IP range")]
        DISCOVER_BY_IP_RANGE,

        [Description("Quick discovery")]
        QUICK_DISCOVERY
     }
}
