using System.Net.Http;
using Dranetia.Serenity.v2_0.Transport;

namespace Dranetia.Phoenix.Common.Networking
{
    /// <summary>
    /// Creates the HTTP clients of the REST client: a new <see cref="HttpClientWrapper"/> (which
    /// adds PATCH) per call. The handler keeps no cookies of its own, because each request sets
    /// its own Cookie or Authorization header; the client id and token are not needed for that.
    /// </summary>
    public class HttpClientFactory : IHttpClientFactory
    {
        /// <summary>The domain (host) of the server the clients talk to.</summary>
        public string Domain { get; set; }

        public IHttpClient GetClient(string clientId, string authToken = null)
        {
            var handler = new HttpClientHandler { UseCookies = false };
            return new HttpClientWrapper(handler);
        }
    }
}
