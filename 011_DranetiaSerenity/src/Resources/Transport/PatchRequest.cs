/*
 * Sends a request body with the PATCH method through the SerenityRequest send path, passing the
 * caller's raw body string alongside the content.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Interfaces.Transport;
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class PatchRequest : SerenityRequest
    {
        /// <summary>
        /// A single PATCH method object, created once and shared by every PatchRequest.
        /// </summary>
        private static readonly HttpMethod PatchMethod = new HttpMethod("PATCH");

        /// <summary>
        /// Passes null as the API version to the base, unlike the other request types.
        /// </summary>
        public PatchRequest(IHttpClient httpClient, ISerenitySerializer serializer, string authToken, string username, string password, bool sendRequestExceptionMessage = true, ResponseType? responseType = null)
            : base(httpClient, serializer, null, sendRequestExceptionMessage, authToken, username, password, responseType)
        {
        }

        public Task<HttpResponseMessage> SendAsync(Uri uri, HttpContent content, string body, bool needsToBeLogged = true, bool ignoreUnauthenticatedError = false)
        {
            HttpRequestMessage request = new HttpRequestMessage(PatchMethod, uri) { Content = content };

            return this.SendAsync(request, uri, body, needsToBeLogged, ignoreUnauthenticatedError);
        }
    }
}
