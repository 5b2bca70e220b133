namespace Dranetia.Phoenix.Common.Networking
{
    /// <summary>
    /// Represents an interface to network service.
    /// </summary>
    public interface INetworkInformation
    {
        /// <summary>
        /// Gets an ip address for the specified remote host
        /// </summary>
        /// <param name="host">Let's the hostname or IP address.</param>
        /// <returns>The host IP address.</returns>
        string GetIP(string host);
    }
}
