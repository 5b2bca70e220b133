using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Networking
{
    /// <summary>
    /// Represents an interface to an http client.
    /// </summary>
    public interface IHttpClient : IDisposable
    {
        /// <summary>
        /// Gets or sets the timeout for all requests sent using this client.
        /// An operation times out if just one of the requests times out.
        /// </summary>
        TimeSpan Timeout { get; set; }

        /// <summary>
        /// Gets a response for the specified request uri.
        /// </summary>
        /// <param name="requestUri">The request uri</param>
        /// <returns>The response message</returns>
        Task<HttpResponseMessage> GetAsync(Uri requestUri);

        /// <summary>
        /// Posts a request for the specified uri and content.
        /// </summary>
        /// <param name="requestUri">The request uri</param>
        /// <param name="content">The content</param>
        /// <returns>The response message</returns>
        Task<HttpResponseMessage> PostAsync(Uri requestUri, HttpContent content);

        /// <summary>
        /// Sends a patch request for the specified uri and content.
        /// </summary>
        /// <param name="requestUri">The request uri</param>
        /// <param name="content">The content</param>
        /// <returns>The response message</returns>
        Task<HttpResponseMessage> PatchAsync(Uri requestUri, HttpContent content);

        /// <summary>
        /// Sends a delete request for the specified uri and content.
        /// </summary>
        /// <param name="requestUri">The request uri</param>
        /// <returns>The response message</returns>
        Task<HttpResponseMessage> DeleteAsync(Uri requestUri);

        /// <summary>
        /// Sends an http request with the specified content.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The response message</returns>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);
    }
}
