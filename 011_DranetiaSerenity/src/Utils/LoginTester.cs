using System;
using System.Net.Http;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Networking;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Transport;

namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Test a "Serenity" connection with some Bearer token containing a possible SSO ticket.
    /// </summary>
    public class LoginTester : ILoginTester
    {
        private readonly IHttpClientFactory _clientFactory;
        private readonly ISerenitySerializer _serializer;

        /// <summary>
        /// Create from a factory.
        /// </summary>
        public LoginTester(IHttpClientFactory clientFactory, ISerenitySerializer serializer)
        {
            _clientFactory = clientFactory;
            _serializer = serializer;
        }

        /// <summary>
        /// Send a HEAD or GET to the /system resource.
        /// </summary>
        /// <param name="serverAddress"></param>
        /// <param name="port"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="ssoTicket"></param>
        /// <param name="headOnly"></param>
        /// <returns></returns>
        /// <remarks>
        /// This function will not throw exceptions.
        /// The result of a failed attempt will not return valid response content.
        /// </remarks>
        public async Task<LoginTesterResult> TestLogin(
            string serverAddress, 
            int port = 443, 
            string userName = null, 
            string password = null, 
            string ssoTicket = null, 
            bool headOnly = true)
        {
            // The client is taken without a base address or handler options, so the full URI is
            // built below.
            IHttpClient client = _clientFactory.GetClient(null, null);

            try
            {
                var request = new GetRequest(
                    client, 
                    _serializer, 
                    SerHttpClient.PREFERRED_API_VERSION,
                    ResponseType.JSON,
                    null,
                    userName,
                    password,
                    false,
                    ssoTicket);

                var uriBuilder = UriHelper.BuildUriFromPartial("/system", serverAddress, Uri.UriSchemeHttps, port);

                var response = await request.SendAsync(uriBuilder.Uri, false, headOnly).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    // A HEAD reply has no body, so success carries null content.
                    if (headOnly)
                    {
                        return new LoginTesterResult(true, null);
                    }

                    var content = await response.Content.ReadAsStringAsync();
                    return new LoginTesterResult(true, content);
                }

                // A non-success status gives no content, so the caller cannot tell a rejected
                // login from other HTTP errors here.
                return new LoginTesterResult(false, null);
            }
            catch (Exception e)
            {
                // Failures never escape; the exception text is returned as Content with Success
                // false.
                return new LoginTesterResult(false, e.ToString());
            }
        }
    }

    public class LoginTesterResult
    {
        public LoginTesterResult(bool success, string content)
        {
            Success = success;
            Content = content;
        }

        public bool Success { get; }
        public string Content { get; }
    }
}
