/*
 * Sends a bodiless DELETE for a URI through the SerenityRequest send path, after handing the API
 * version, response type and credentials to the base constructor.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Interfaces.Transport;
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class DeleteRequest : SerenityRequest
    {
        public DeleteRequest(IHttpClient httpClient, ISerenitySerializer serializer, Version apiVersion, ResponseType? responseType, string authToken, string username, string password, bool sendRequestExceptionMessage = true)
                 : base(httpClient, serializer, apiVersion, sendRequestExceptionMessage, authToken, username, password, responseType)
        {
        }

        public Task<HttpResponseMessage> SendAsync(Uri uri)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Delete, uri);

            // The third argument true is passed to the base send on every delete.
            return this.SendAsync(request, uri, true);
        }
    }
}
