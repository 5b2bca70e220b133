/*
 * Sends a POST with content through the SerenityRequest send path, first copying any
 * caller-supplied custom headers onto the request.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Interfaces.Transport;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class PostRequest : SerenityRequest
    {
        public PostRequest(IHttpClient httpClient, ISerenitySerializer serializer, Version apiVersion, ResponseType? responseType, string authToken, string username, string password, bool sendRequestExceptionMessage = true)
            : base(httpClient, serializer, apiVersion, sendRequestExceptionMessage, authToken, username, password, responseType)
        {
        }

        public Task<HttpResponseMessage> SendAsync(Uri uri, HttpContent content, string body, bool needsToBeLogged = true, bool ignoreUnAuthenticatedError = false, IDictionary<string, string> customHeadersDict = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri) { Content = content };

            if (customHeadersDict != null)
            {
                foreach (var pair in customHeadersDict)
                {
                    // HttpRequestHeaders.Add validates the name, so a content header such as
                    // Content-Type throws here instead of being added; such headers belong on the
                    // content.
                    request.Headers.Add(pair.Key, pair.Value);
                }
            }

            return this.SendAsync(request, uri, body, needsToBeLogged, ignoreUnAuthenticatedError);
        }
    }
}
