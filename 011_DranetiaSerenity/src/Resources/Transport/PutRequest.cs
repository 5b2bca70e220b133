/*
 * Sends content with the PUT method through the SerenityRequest send path, passing the body string
 * and the logging flag.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Interfaces.Transport;
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class PutRequest : SerenityRequest
    {
        public PutRequest(IHttpClient httpClient, ISerenitySerializer serializer, Version apiVersion, ResponseType? responseType, string authToken, string username, string password, bool sendRequestExceptionMessage = true)
            : base(httpClient, serializer, apiVersion, sendRequestExceptionMessage, authToken, username, password, responseType)
        {
        }

        public Task<HttpResponseMessage> SendAsync(Uri uri, HttpContent content, string body, bool needsToBeLogged = true)
        {
            // Unlike POST and PATCH, no ignore-unauthenticated flag is passed to the base send.
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Put, uri) { Content = content };

            return this.SendAsync(request, uri, body, needsToBeLogged);
        }
    }
}
