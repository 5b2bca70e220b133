using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Security;

namespace Dranetia.Phoenix.Common.Networking
{
    /// <summary>
    /// Represents an interface to an http client factory.
    /// </summary>
    public interface IHttpClientFactory
    {
        /// <summary>
        /// Gets an http client with the specified client id.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="authToken">The stored auth token (optional).</param>
        /// <returns>The http client.</returns>
        IHttpClient GetClient(string clientId, string authToken = null);
    }
}
