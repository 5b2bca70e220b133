/*
 * Adds PATCH requests to HttpClient behind the IHttpClient interface. Each overload builds a
 * request with a PATCH method and the given content, then hands it to the inherited SendAsync,
 * with or without a cancellation token.
 */
using System;
using Dranetia.Phoenix.Common.Networking;

namespace Dranetia.Serenity.v2_0.Transport
{
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    public class HttpClientWrapper : HttpClient, IHttpClient
    {
        private const string PATCH_METHOD = "PATCH";

        /// <summary>
        /// Uses the default handler that HttpClient creates for itself.
        /// </summary>
        public HttpClientWrapper()
        {
        }

        /// <summary>
        /// Every request sent through this client passes through the given handler.
        /// </summary>
        public HttpClientWrapper(HttpMessageHandler handler) : base(handler)
        {
        }

        public async Task<HttpResponseMessage> PatchAsync(string requestUri, HttpContent content)
        {
            var httpMethod = new HttpMethod(PATCH_METHOD);
            var requestMessage = new HttpRequestMessage(httpMethod, requestUri);
            requestMessage.Content = content;

            // The response is returned without checking its status code, so a 4xx or 5xx answer
            // does not throw here and callers must inspect it.
            var response = await SendAsync(requestMessage);
            return response;
        }

        /// <summary>
        /// A relative URI is resolved against BaseAddress by the base client, as with the string
        /// overloads.
        /// </summary>
        public async Task<HttpResponseMessage> PatchAsync(Uri requestUri, HttpContent content)
        {
            var httpMethod = new HttpMethod(PATCH_METHOD);
            var requestMessage = new HttpRequestMessage(httpMethod, requestUri);
            requestMessage.Content = content;
            HttpResponseMessage response = await SendAsync(requestMessage);
            return response;
        }


        public async Task<HttpResponseMessage> PatchAsync(string requestUri, HttpContent content,
            CancellationToken cancellationToken)
        {
            var httpMethod = new HttpMethod(PATCH_METHOD);
            var requestMessage = new HttpRequestMessage(httpMethod, requestUri);
            requestMessage.Content = content;

            // If the token is cancelled, the awaited send ends with an exception instead of a
            // response.
            HttpResponseMessage response = await SendAsync(requestMessage, cancellationToken);
            return response;
        }

        public async Task<HttpResponseMessage> PatchAsync(Uri requestUri, HttpContent content,
            CancellationToken cancellationToken)
        {
            var httpMethod = new HttpMethod(PATCH_METHOD);
            var requestMessage = new HttpRequestMessage(httpMethod, requestUri);
            requestMessage.Content = content;

            HttpResponseMessage response = await SendAsync(requestMessage, cancellationToken);
            return response;
        }
    }
}
