/*
 * Sends a GET, or a HEAD when only headers are wanted, through the SerenityRequest send path; the
 * constructor also forwards an optional SSO ticket to the base.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Interfaces.Transport;
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;

    public class GetRequest : SerenityRequest
    {
        public GetRequest(IHttpClient httpClient, ISerenitySerializer serializer, Version apiVersion, ResponseType responseType, string authToken, string username, string password, bool sendRequestExceptionMessage = true, string ssoTicket = null)
            : base(httpClient, serializer, apiVersion, sendRequestExceptionMessage, authToken, username, password, responseType, ssoTicket)
        {
        }

        public Task<HttpResponseMessage> SendAsync(Uri uri, bool log = true, bool headOnly = false, bool ignoreUnauthenticatedError = false)
        {
            // HEAD asks the server for headers without a body; log and ignoreUnauthenticatedError
            // go to the base send unchanged.
            var method = headOnly ? HttpMethod.Head : HttpMethod.Get;

            HttpRequestMessage request = new HttpRequestMessage(method, uri);
            return this.SendAsync(request, uri, log, ignoreUnauthenticatedError);
        }
    }
}
