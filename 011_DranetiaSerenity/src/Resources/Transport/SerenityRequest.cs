/*
 * Sends one request on behalf of a subclass. SendAsync sets the Accept header from the response
 * type given at construction and attaches credentials. It can log the call, then maps a transport
 * failure or an unhandled 401 reply to a SerenityException. ReadErrorAsync turns a failed reply's
 * body into a SerError through the serializer, and the factory-facing code in the assembly can
 * call it directly. Every field is set once in the constructor and only read afterwards, so each
 * request sent through one instance carries the same credentials, version and media type.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Exceptions;
    using Dranetia.Serenity.Interfaces.Transport;
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// One request to the server: it adds the credentials and the media type the caller expects,
    /// sends it through the http client and turns a refused login into a SerenityException.
    /// </summary>
    public abstract class SerenityRequest
    {
        /// <summary>
        /// This is the default media type, and it is the only one that SendAsync gives a version
        /// parameter.
        /// </summary>
        public const string RESOURCE_MEDIA_TYPE = "application/vnd.dranetia.resource+json";
        public const string AUTH_TOKEN_COOKIE = "auth_token";

        private readonly IHttpClient _httpClient;
        private readonly Version _apiVersion;
        private readonly bool _sendRequestExceptionMessage;
        private readonly string _authToken;
        private readonly string _username;
        private readonly string _password;
        /// <summary>
        /// Null is read as JSON by GetMediaType.
        /// </summary>
        private readonly ResponseType? _responseType;
        private readonly string _ssoTicket;

        /// <summary>
        /// Only httpClient is checked here. A null serializer makes ReadErrorAsync fail inside its
        /// catch and return null, so a 401 then falls back to SerenityCode.Unauthenticated.
        /// </summary>
        protected SerenityRequest(IHttpClient httpClient, ISerenitySerializer serializer, Version apiVersion, bool sendRequestExceptionMessage,
            string authToken, string username, string password, ResponseType? responseType, string ssoTicket = null)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            Serializer = serializer;
            _apiVersion = apiVersion;
            _sendRequestExceptionMessage = sendRequestExceptionMessage;
            _authToken = authToken;
            _username = username;
            _password = password;
            _responseType = responseType;
            _ssoTicket = ssoTicket;
        }

        protected ISerenitySerializer Serializer { get; }

        /// <summary>
        /// The media type asked for in the Accept header; JSON carries the API version.
        /// </summary>
        public static string GetMediaType(ResponseType? responseType)
        {
            // A null type and JSON both reach the default branch, as does any value not listed.
            // For example, null gives the resource media type and IMAGE gives "image/jpeg".
            switch (responseType ?? ResponseType.JSON)
            {
                case ResponseType.IMAGE:
                    return "image/jpeg";
                case ResponseType.BYTES:
                    return "application/octet-stream";
                case ResponseType.MULTI_IMAGE:
                    return "multipart/mixed";
                default:
                    return RESOURCE_MEDIA_TYPE;
            }
        }

        /// <summary>
        /// Passes a null body, which only affects the debug log line.
        /// </summary>
        protected Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, Uri uri, bool log, bool ignoreUnauthenticatedError = false)
        {
            return SendAsync(request, uri, null, log, ignoreUnauthenticatedError);
        }

        /// <summary>
        /// The body is used only in the log line; it is not written to the request here.
        /// </summary>
        protected async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, Uri uri, string body, bool log, bool ignoreUnauthenticatedError = false)
        {
            var accept = new MediaTypeWithQualityHeaderValue(GetMediaType(_responseType));
            // The version is added only to the resource media type. For example, an API version of
            // 5.2.1 is cut by ToString(2) to give "application/vnd.dranetia.resource+json;
            // version=5.2".
            if (_apiVersion != null && accept.MediaType == RESOURCE_MEDIA_TYPE)
            {
                accept.Parameters.Add(new NameValueHeaderValue("version", _apiVersion.ToString(2)));
            }
            request.Headers.Accept.Add(accept);
            AddCredentials(request);

            if (log)
            {
                Log.Debug($"{request.Method} {uri} {body}");
            }

            HttpResponseMessage response;
            try
            {
                // Only HttpRequestException is wrapped; any other exception, such as a
                // cancellation, propagates unchanged.
                response = await _httpClient.SendAsync(request).ConfigureAwait(false);
            }
            catch (HttpRequestException ex)
            {
                // With the flag off, the caller sees only the method and URI instead of the inner
                // failure's message.
                var message = _sendRequestExceptionMessage ? ex.GetBaseException().Message : $"{request.Method} {uri} failed.";
                // An unreachable server is reported as 503 with no Serenity code, so callers can
                // handle it like any other SerenityException.
                throw new SerenityException(HttpStatusCode.ServiceUnavailable, SerenityCode.None, message, ex);
            }

            if (log)
            {
                Log.Debug($"{request.Method} {uri} -> {(int)response.StatusCode} {response.ReasonPhrase}");
            }

            // With ignoreUnauthenticatedError set, a 401 is returned like any other status for the
            // caller to inspect. No other status is checked here.
            if (response.StatusCode == HttpStatusCode.Unauthorized && !ignoreUnauthenticatedError)
            {
                // If the body holds a server error, its details go into the exception; otherwise
                // only the generic Unauthenticated code is used.
                var error = await ReadErrorAsync(response, Serializer).ConfigureAwait(false);
                throw error != null
                    ? new SerenityException(response.StatusCode, error)
                    : new SerenityException(response.StatusCode, SerenityCode.Unauthenticated);
            }

            return response;
        }

        /// <summary>
        /// The session token wins; otherwise an SSO ticket, else the user name and password.
        /// </summary>
        private void AddCredentials(HttpRequestMessage request)
        {
            // A non-empty token is sent as the auth_token cookie and nothing else. An empty token
            // falls through to the ticket, which goes as a Bearer header.
            if (!string.IsNullOrEmpty(_authToken))
            {
                request.Headers.Add("Cookie", $"{AUTH_TOKEN_COOKIE}={_authToken}");
            }
            else if (!string.IsNullOrEmpty(_ssoTicket))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _ssoTicket);
            }
            else if (_username != null)
            {
                // For example, "user:pw" is UTF-8 encoded, then Base64 encoded into the header
                // value.
                var pair = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{_username}:{_password}"));
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", pair);
            }
        }

        /// <summary>
        /// The server's error in the body of a failed reply; null when there is none to read.
        /// </summary>
        internal static async Task<SerError> ReadErrorAsync(HttpResponseMessage response, ISerenitySerializer serializer)
        {
            // Every failure, including unreadable JSON or a null serializer, is logged and turned
            // into null, so the caller always gets to throw its own exception.
            try
            {
                // A reply without content, or with a blank body, yields null without calling the
                // serializer.
                var text = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return string.IsNullOrWhiteSpace(text) ? null : serializer.Deserialize<SerError>(text);
            }
            catch (Exception ex)
            {
                Log.DebugException("The error body of the reply could not be read.", ex);
                return null;
            }
        }
    }
}
