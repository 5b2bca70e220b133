/*
 * Lists stream transports with explicit values, each tagged with a display name through a
 * Description attribute.
 */
using System.ComponentModel;

namespace Dranetia.Phoenix.DataTypes.Streaming
{
    public enum Transport
    {
        [Description("None")]
        None = 0,
        [Description("TCP")]
        TCP = 1,
        [Description("UDP")]
        UDP = 2,
        /// <summary>
        /// The display name here is Multicast, not the member name.
        /// </summary>
        [Description("Multicast")]
        UDPMulticast = 3,
    }
}
