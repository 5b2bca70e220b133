/*
 * Sends requests to one server for the resource classes and turns the replies into resource
 * objects. Each call turns a link into a Uri with BuildUri and sends it through a GetRequest,
 * PostRequest, PutRequest, PatchRequest or DeleteRequest over the injected IHttpClient.
 * ReadResourceAsync then keeps any new auth token, checks the status and deserializes the body,
 * attaching this client so the resource can call back for its own links. Version, AuthToken and
 * Password are shared state that every later request reads; LoginAsync sets Version and the cached
 * system. GET replies can be kept in a cache keyed by type and Uri.
 */
namespace Dranetia.Serenity.Resources.Transport
{
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Exceptions;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Custom;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Resources.Custom;
    using Dranetia.Serenity.Resources.Managers;
    using Dranetia.Serenity.Transport;
    using Dranetia.Serenity.Utils;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The client of one server over http(s). Links of the resources are used as the server gave
    /// them; a relative link is joined to the server's address. The session token that the server
    /// hands out in "Set-Cookie: auth_token=..." replaces the password from then on.
    /// </summary>
    public class SerHttpClient : ISerenityClient
    {
        public static readonly Version PREFERRED_API_VERSION = new Version(5, 7);

        private const string SYSTEM_LINK = "/system";

        private readonly IHttpClient _httpClient;
        private readonly bool _sendRequestExceptionMessage;
        private readonly string _ssoTicket;
        /// <summary>
        /// Holds parsed GET replies under a key of the result type's full name and the Uri, so the
        /// same link read as two types is cached twice.
        /// </summary>
        private readonly SerCacheManager _cache = new SerCacheManager();
        private readonly SetCookieParser _cookieParser = new SetCookieParser();

        public SerHttpClient(IHttpClient httpClient, ISerenitySerializer serializer, string address, int port, bool ssl,
            string username, string password, string authToken, string ssoTicket, bool sendRequestExceptionMessage)
        {
            // Only the HTTP client and serializer are checked; address, credentials and tokens may
            // be null.
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            Serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            IP = address;
            Port = port;
            SSL = ssl;
            UserName = username;
            Password = password;
            AuthToken = authToken;
            _ssoTicket = ssoTicket;
            _sendRequestExceptionMessage = sendRequestExceptionMessage;
            // Requests sent before LoginAsync use the preferred API version.
            Version = PREFERRED_API_VERSION;
        }

        public string IP { get; }

        public int Port { get; }

        public bool SSL { get; }

        public string UserName { get; }

        public string Password { get; private set; }

        public string AuthToken { get; private set; }

        public Version Version { get; private set; }

        public ISerSystem CachedSystem { get; private set; }

        public ISerenitySerializer Serializer { get; }

        private string Scheme => SSL ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;

        /// <summary>
        /// Reads "/system" with each API version in turn, the preferred one first, until the server
        /// accepts one (a 406 refuses a version). A refused login throws a SerenityException.
        /// </summary>
        internal async Task LoginAsync(ICollection<Version> supportedVersions)
        {
            // The preferred version goes first and Distinct drops repeats, so supported versions
            // 5.7 and 5.5 are tried as 5.7 and then 5.5.
            var versions = new[] { PREFERRED_API_VERSION }.Concat(supportedVersions ?? new Version[0]).Distinct().ToList();
            foreach (var version in versions)
            {
                // Set before sending because the request and the later ReadResourceAsync work with
                // the version being tried; if every version is refused, the last one tried
                // remains.
                Version = version;
                var response = await new GetRequest(_httpClient, Serializer, version, ResponseType.JSON, AuthToken, UserName, Password, _sendRequestExceptionMessage, _ssoTicket)
                    .SendAsync(BuildUri(SYSTEM_LINK, null)).ConfigureAwait(false);
                // Only a 406 moves on to the next version. Any other failure throws from
                // ReadResourceAsync and ends the loop, so a wrong password is not retried with
                // other versions.
                if (response.StatusCode == HttpStatusCode.NotAcceptable)
                {
                    continue;
                }

                var system = await ReadResourceAsync<SerSystem>(response, ResponseType.JSON).ConfigureAwait(false);
                // Records the accepted version in shared static state as well as in this client,
                // and keeps the system read during login so GetSystemAsync need not fetch it
                // again.
                SerCoreSupportedVersion.SerenityVersion = version;
                CachedSystem = system;
                return;
            }

            throw new SerenityException(HttpStatusCode.NotImplemented, SerenityCode.None, "The server supports none of the API versions " + string.Join(", ", versions));
        }

        public async Task<ISerSystem> GetSystemAsync(bool refresh = false)
        {
            if (CachedSystem == null || refresh)
            {
                // The fresh copy is kept only in CachedSystem, not in the reply cache, because
                // cacheResults is false.
                CachedSystem = await GetSerenityResourceAsync<SerSystem>(SYSTEM_LINK, useCache: false, cacheResults: false).ConfigureAwait(false);
            }

            return CachedSystem;
        }

        public async Task<DateTimeOffset?> GetServerTimeAsync()
        {
            // The reply's status is not checked; only its Date header is used, and a reply without
            // one gives null.
            var response = await new GetRequest(_httpClient, Serializer, Version, ResponseType.JSON, AuthToken, UserName, Password, _sendRequestExceptionMessage, _ssoTicket)
                .SendAsync(BuildUri(SYSTEM_LINK, null), false, true).ConfigureAwait(false);
            return response.Headers.Date;
        }

        #region GET

        public async Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams = null, ResponseType transport = ResponseType.JSON,
            bool useCache = false, bool cacheResults = true, bool expectCollectionHeader = false, bool useCreationLinks = false,
            bool getAllItemsFromPaginatedResource = false, bool forceEmbeded = false)
        {
            var uri = BuildUri(link, queryParams);
            // The request is wrapped in a delegate so the cache can run it only when it needs to,
            // while the uncached path simply calls it.
            Func<Task<SerParsedResponse<T>>> fetch = async () =>
            {
                var response = await new GetRequest(_httpClient, Serializer, Version, transport, AuthToken, UserName, Password, _sendRequestExceptionMessage, _ssoTicket)
                    .SendAsync(uri).ConfigureAwait(false);
                return new SerParsedResponse<T>(await ReadResourceAsync<T>(response, transport).ConfigureAwait(false), true);
            };

            var key = typeof(T).FullName + " " + uri;
            // With useCache the cache's GetOrUpdate gets the key and the fetch delegate; without
            // it the request is always sent. A fresh result is then stored under the key only when
            // cacheResults is set.
            var parsed = useCache ? await _cache.GetOrUpdate(key, fetch).ConfigureAwait(false) : await fetch().ConfigureAwait(false);
            if (!useCache && cacheResults)
            {
                _cache.AddOrUpdate(key, parsed);
            }

            var result = parsed.Data;
            // The collection checks apply only to collection types; other results return as they
            // are.
            if (result is ISerCollectionBase collection)
            {
                if (expectCollectionHeader && collection.CollectionHeader == null)
                {
                    throw new SerenityException(HttpStatusCode.OK, SerenityCode.None, $"The reply of {uri} has no collection header.");
                }

                if (getAllItemsFromPaginatedResource)
                {
                    // Merges the items of later pages into this same object, so the cached copy
                    // under the key, if any, holds the merged list as well.
                    await AddRemainingPagesAsync<T>(collection, link, transport).ConfigureAwait(false);
                }
            }

            return result;
        }

        public Task<T> GetSerenityResourceAsync<T>(string link, ResponseType responseType)
        {
            return GetSerenityResourceAsync<T>(link, null, responseType);
        }

        public Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams, ResponseType responseType, bool useCache)
        {
            return GetSerenityResourceAsync<T>(link, queryParams, responseType, useCache, true);
        }

        public Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams, bool allowCache)
        {
            return GetSerenityResourceAsync<T>(link, queryParams, ResponseType.JSON, allowCache, true);
        }

        public Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams, bool cachedResource, bool expectCollectionHeader = false)
        {
            return GetSerenityResourceAsync<T>(link, queryParams, ResponseType.JSON, cachedResource, true, expectCollectionHeader);
        }

        /// <summary>
        /// Follows the next links of a paged collection and adds their items to the first page.
        /// </summary>
        private async Task AddRemainingPagesAsync<T>(ISerCollectionBase first, string link, ResponseType transport)
        {
            // Items are added to the first page's own item list, so when it is null nothing is
            // merged.
            var items = first.GetItems();
            var next = first.CollectionHeader?.NextLink;
            // Stops when there is no next link, or when the next link equals the page just read,
            // which keeps a page that names itself as next from looping forever.
            while (items != null && !string.IsNullOrWhiteSpace(next) && next != link)
            {
                // Later pages are neither taken from nor put into the cache, and
                // getAllItemsFromPaginatedResource stays false, so this loop is the only one
                // following links.
                var page = (ISerCollectionBase)await GetSerenityResourceAsync<T>(next, null, transport, false, false).ConfigureAwait(false);
                foreach (var item in page.GetItems() ?? new List<object>())
                {
                    items.Add(item);
                }

                link = next;
                next = page.CollectionHeader?.NextLink;
            }

            // The merged first page then announces no further page, so callers that page on their
            // own stop after it.
            first.CollectionHeader.NextLink = null;
        }

        public async Task<string> GetHttpJsonResourceAsync(string link)
        {
            var response = await new GetRequest(_httpClient, Serializer, Version, ResponseType.JSON, AuthToken, UserName, Password, _sendRequestExceptionMessage, _ssoTicket)
                .SendAsync(BuildUri(link, null)).ConfigureAwait(false);
            await EnsureSuccessAsync(response).ConfigureAwait(false);
            return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        }

        public async Task<SerByteArrayList> GetSerenityMultipartImageAsync(string link, IDictionary<string, string> queryParams)
        {
            var response = await new GetRequest(_httpClient, Serializer, Version, ResponseType.MULTI_IMAGE, AuthToken, UserName, Password, _sendRequestExceptionMessage, _ssoTicket)
                .SendAsync(BuildUri(link, queryParams)).ConfigureAwait(false);
            await EnsureSuccessAsync(response).ConfigureAwait(false);

            var images = new SerByteArrayList();
            // A multipart reply gives one SerByteArray per part with that part's headers; any
            // other reply gives a single entry with the content headers.
            if (response.Content.IsMimeMultipartContent())
            {
                var parts = await response.Content.ReadAsMultipartAsync().ConfigureAwait(false);
                foreach (var part in parts.Contents)
                {
                    images.Add(new SerByteArray(await part.ReadAsByteArrayAsync().ConfigureAwait(false), part.Headers));
                }
            }
            else
            {
                images.Add(new SerByteArray(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false), response.Content.Headers));
            }

            return images;
        }

        #endregion

        #region POST, PUT, PATCH, DELETE

        public async Task<HttpResponseMessage> PostSerenityResourceAsync<T>(string link, T body, bool useCookie = true, ResponseType? requestType = null,
            bool throwIfNotFound = false, bool throwIfFailed = false, bool silent = false, IDictionary<string, string> customHeaders = null,
            bool autoCorrectContent = false, bool useCreationLinks = false)
        {
            // Here autoCorrectContent decides whether null properties are left out of the body.
            var text = ToBody(body, autoCorrectContent, false);
            // With useCookie false no token is passed, so only the user name and password go with
            // the request. silent turns off the logging flag.
            var response = await new PostRequest(_httpClient, Serializer, Version, requestType, useCookie ? AuthToken : null, UserName, Password, _sendRequestExceptionMessage)
                .SendAsync(BuildUri(link, null), CreateContent(text, requestType), text, !silent, false, customHeaders).ConfigureAwait(false);
            // Without throwIfNotFound or throwIfFailed a failed status is returned, not thrown,
            // and callers must check IsSuccessStatusCode.
            if ((throwIfNotFound && response.StatusCode == HttpStatusCode.NotFound) || (throwIfFailed && !response.IsSuccessStatusCode))
            {
                await EnsureSuccessAsync(response).ConfigureAwait(false);
            }

            // The reply passes through TakeAuthToken so a token set on a post is kept for later
            // requests.
            return TakeAuthToken(response);
        }

        public Task<HttpResponseMessage> PostSerenityResourceAsync<T>(string link, T body, ResponseType responseType)
        {
            return PostSerenityResourceAsync(link, body, true, responseType);
        }

        /// <summary>
        /// Posts the request and reads the created resource: from the reply's body, or from its
        /// Location when useGetSerenity is set or the body is empty.
        /// </summary>
        public async Task<TResponse> PostAndGetSerenityResourceAsync<TRequest, TResponse>(string link, TRequest body, bool addTransactionGuid = false,
            bool throwExceptionOnBadHttpStatus = true, bool transactionLoggingEnabled = true, bool discardBlankList = false, bool useGetSerenity = false)
        {
            var text = ToBody(body, false, discardBlankList);
            // A new Transaction-Id is made for each call.
            var headers = addTransactionGuid ? new Dictionary<string, string> { { "Transaction-Id", Guid.NewGuid().ToString() } } : null;
            var response = await new PostRequest(_httpClient, Serializer, Version, ResponseType.JSON, AuthToken, UserName, Password, _sendRequestExceptionMessage)
                .SendAsync(BuildUri(link, null), CreateContent(text, null), text, transactionLoggingEnabled, false, headers).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                if (throwExceptionOnBadHttpStatus)
                {
                    await EnsureSuccessAsync(response).ConfigureAwait(false);
                }

                // With throwExceptionOnBadHttpStatus false a failed status gives the default of
                // TResponse, which for a class is null.
                return default(TResponse);
            }

            var location = response.Headers.Location?.ToString();
            var content = response.Content == null ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // For example, a 201 with a Location and an empty body triggers a GET of that
            // Location, bypassing the cache and not stored in it. A body with no Location is
            // always deserialized.
            if (location != null && (useGetSerenity || string.IsNullOrWhiteSpace(content)))
            {
                return await GetSerenityResourceAsync<TResponse>(location, null, ResponseType.JSON, false, false).ConfigureAwait(false);
            }

            return AttachClient(Serializer.DeserializeSerenityObject<TResponse>(content));
        }

        public async Task<HttpResponseMessage> PostSerenityDataAsync(string link, HttpContent dataStrm, bool throwIfNotFound = false)
        {
            var response = await new PostRequest(_httpClient, Serializer, Version, ResponseType.JSON, AuthToken, UserName, Password, _sendRequestExceptionMessage)
                .SendAsync(BuildUri(link, null), dataStrm, null).ConfigureAwait(false);
            if (throwIfNotFound && response.StatusCode == HttpStatusCode.NotFound)
            {
                await EnsureSuccessAsync(response).ConfigureAwait(false);
            }

            return response;
        }

        public async Task<HttpResponseMessage> PutSerenityResourceAsync<T>(string link, T body, HttpContent content = null, bool useCookie = true,
            ResponseType? responseType = null, bool throwIfFailed = false)
        {
            // A caller-supplied content is sent as it is and body is then ignored.
            var text = content == null ? ToBody(body, false, false) : null;
            var response = await new PutRequest(_httpClient, Serializer, Version, responseType, useCookie ? AuthToken : null, UserName, Password, _sendRequestExceptionMessage)
                .SendAsync(BuildUri(link, null), content ?? CreateContent(text, null), text).ConfigureAwait(false);
            if (throwIfFailed)
            {
                await EnsureSuccessAsync(response).ConfigureAwait(false);
            }

            return response;
        }

        public Task<HttpResponseMessage> PatchSerenityResourceAsync(string link, object resource, bool needsToBeLogged = true, bool ignoreNulls = false,
            bool useCookie = true, ResponseType? responseType = null, bool ignoreUnauthenticatedError = false)
        {
            var text = ToBody(resource, ignoreNulls, false);
            return new PatchRequest(_httpClient, Serializer, useCookie ? AuthToken : null, UserName, Password, _sendRequestExceptionMessage, responseType)
                .SendAsync(BuildUri(link, null), CreateContent(text, null), text, needsToBeLogged, ignoreUnauthenticatedError);
        }

        public Task<HttpResponseMessage> PatchSerenityResourceAsync(string link, object resource, bool logSendAndResponse, bool tryEnableByteSwap)
        {
            // tryEnableByteSwap plays no part; nulls are always left out of this body.
            return PatchSerenityResourceAsync(link, resource, needsToBeLogged: logSendAndResponse, ignoreNulls: true);
        }

        public Task<HttpResponseMessage> PatchSerenityResourceIgnoreNullsAsync(string link, object resource)
        {
            return PatchSerenityResourceAsync(link, resource, needsToBeLogged: true, ignoreNulls: true);
        }

        /// <summary>
        /// Writes the PATCH by hand on a socket of its own and reads only the status line.
        /// </summary>
        public async Task PatchPtzResourceWithTcpClientAsync(string link, object resource)
        {
            var uri = BuildUri(link, null);
            // Content-Length must count the UTF-8 bytes, not the characters, so the body is
            // encoded before the header is written.
            var body = Encoding.UTF8.GetBytes(ToBody(resource, true, false));
            // Uses the session token when one is held, otherwise Basic credentials made from
            // "user:password" in Base64.
            var credentials = string.IsNullOrEmpty(AuthToken)
                ? "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"{UserName}:{Password}"))
                : $"Cookie: {SerenityRequest.AUTH_TOKEN_COOKIE}={AuthToken}";
            // Connection: close lets the server end the socket after replying.
            var head = $"PATCH {uri.PathAndQuery} HTTP/1.1\r\nHost: {uri.Host}:{uri.Port}\r\n{credentials}\r\n" +
                       $"Content-Type: {SerenityRequest.RESOURCE_MEDIA_TYPE}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n";

            using (var tcp = new TcpClient())
            {
                await tcp.ConnectAsync(uri.Host, uri.Port).ConfigureAwait(false);
                Stream stream = tcp.GetStream();
                if (SSL)
                {
                    // When the process has a ServicePointManager validation callback, it decides;
                    // otherwise the certificate is accepted only with no policy errors.
                    var ssl = new SslStream(stream, false, (sender, certificate, chain, errors) =>
                        ServicePointManager.ServerCertificateValidationCallback?.Invoke(sender, certificate, chain, errors) ?? errors == SslPolicyErrors.None);
                    await ssl.AuthenticateAsClientAsync(uri.Host).ConfigureAwait(false);
                    stream = ssl;
                }

                // Disposing the stream closes the TLS wrapper or the network stream; the TcpClient
                // is disposed by the outer using.
                using (stream)
                {
                    var headBytes = Encoding.ASCII.GetBytes(head);
                    await stream.WriteAsync(headBytes, 0, headBytes.Length).ConfigureAwait(false);
                    await stream.WriteAsync(body, 0, body.Length).ConfigureAwait(false);
                    // Only the status line is read and logged; the status is not checked and no
                    // exception follows a failed PATCH.
                    var statusLine = await new StreamReader(stream, Encoding.ASCII).ReadLineAsync().ConfigureAwait(false);
                    Log.Debug($"PATCH {uri} over tcp -> {statusLine}");
                }
            }
        }

        public Task<HttpResponseMessage> DeleteSerenityResourceAsync(string link)
        {
            return new DeleteRequest(_httpClient, Serializer, Version, ResponseType.JSON, AuthToken, UserName, Password, _sendRequestExceptionMessage)
                .SendAsync(BuildUri(link, null));
        }

        #endregion

        #region Downloads and replies

        public async Task DownloadSerenityResourceAsync(string link, IDictionary<string, string> queryParams, string file, SerDownloadCallbacks callbacks = null)
        {
            // File.Create makes or truncates the file, and the file is closed once the download
            // ends or throws.
            using (var stream = File.Create(file))
            {
                await DownloadSerenityResourceAsync(link, queryParams, stream, callbacks).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Copies the body to outStrm, telling the callbacks of the bytes so far and of the end.
        /// </summary>
        public async Task DownloadSerenityResourceAsync(string link, IDictionary<string, string> queryParams = null, Stream outStrm = null, SerDownloadCallbacks callbacks = null)
        {
            // With no callbacks or no cancellation source the copy cannot be cancelled.
            var token = callbacks?.CancellationToken?.Token ?? CancellationToken.None;
            try
            {
                var response = await new GetRequest(_httpClient, Serializer, Version, ResponseType.BYTES, AuthToken, UserName, Password, _sendRequestExceptionMessage, _ssoTicket)
                    .SendAsync(BuildUri(link, queryParams)).ConfigureAwait(false);
                await EnsureSuccessAsync(response).ConfigureAwait(false);
                using (var input = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                {
                    // Copies in chunks so a large body is never held in memory whole.
                    var buffer = new byte[81920];
                    long total = 0;
                    int read;
                    while ((read = await input.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                    {
                        await outStrm.WriteAsync(buffer, 0, read, token).ConfigureAwait(false);
                        total += read;
                        // Progress reports the running total, not the chunk: reads of 81920 and
                        // then 1000 bytes report 81920 and then 82920.
                        callbacks?.DownloadProgressChanged?.Invoke(total);
                    }
                }

                callbacks?.DownloadCompleted?.Invoke(true, null);
            }
            catch (Exception ex)
            {
                // Failures, including cancellation, are reported to the callback with the message
                // and then rethrown, so the caller sees the exception too.
                callbacks?.DownloadCompleted?.Invoke(false, ex.Message);
                throw;
            }
        }

        public async Task<SerParsedResponse<T>> ParseResponse<T>(HttpResponseMessage response)
        {
            try
            {
                var contentType = response.Content?.Headers.ContentType?.MediaType;
                // A reply with no content type, or one whose media type contains "json", is parsed
                // as JSON; any other is read as bytes.
                var responseType = contentType == null || contentType.Contains("json") ? ResponseType.JSON : ResponseType.BYTES;
                return new SerParsedResponse<T>(await ReadResourceAsync<T>(response, responseType).ConfigureAwait(false), true);
            }
            catch (Exception ex)
            {
                Log.DebugException("The reply could not be read.", ex);
                // Every error is swallowed here, including a failed status thrown by
                // ReadResourceAsync, and shows up only as the false flag with a default value.
                return new SerParsedResponse<T>(default(T), false);
            }
        }

        public void ClearAuthTokenAndSetPassword(string password)
        {
            // With the token cleared, the next request sends the new password; a token set by a
            // later reply then takes over again.
            AuthToken = null;
            Password = password;
        }

        public void Dispose()
        {
            // The injected HTTP client is disposed as well, so it must not be shared with code
            // that outlives this client.
            _cache.Dispose();
            _httpClient.Dispose();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Reads a reply as T: a JSON resource, or for images and bytes a SerByteArray. A failed
        /// status throws a SerenityException with the server's error.
        /// </summary>
        private async Task<T> ReadResourceAsync<T>(HttpResponseMessage response, ResponseType responseType)
        {
            // The token is taken before the status check, so a token set on an error reply is
            // still kept.
            TakeAuthToken(response);
            await EnsureSuccessAsync(response).ConfigureAwait(false);

            // Bytes are returned only when the reply is not JSON and T can hold a SerByteArray,
            // such as SerByteArray itself or an interface it implements; otherwise the body is
            // parsed as JSON.
            if (responseType != ResponseType.JSON && typeof(T).IsAssignableFrom(typeof(SerByteArray)))
            {
                return (T)(object)new SerByteArray(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false), response.Content.Headers);
            }

            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return AttachClient(Serializer.DeserializeSerenityObject<T>(text));
        }

        private T AttachClient<T>(T resource)
        {
            if (resource is SerResourceBase serResource)
            {
                serResource.Client = this;
            }

            return resource;
        }

        private async Task EnsureSuccessAsync(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }

            // Prefers the server's own error body; its Client is set so it can be used like any
            // other resource.
            var error = await SerenityRequest.ReadErrorAsync(response, Serializer).ConfigureAwait(false);
            if (error != null)
            {
                error.Client = this;
                throw new SerenityException(response.StatusCode, error);
            }

            throw new SerenityException(response.StatusCode, SerenityCode.None, $"{response.RequestMessage?.Method} {response.RequestMessage?.RequestUri}: {(int)response.StatusCode} {response.ReasonPhrase}");
        }

        /// <summary>
        /// Keeps the session token that the server sets, so later requests send it instead of the
        /// password.
        /// </summary>
        private HttpResponseMessage TakeAuthToken(HttpResponseMessage response)
        {
            if (response.Headers.TryGetValues("Set-Cookie", out var cookies))
            {
                // Takes the first non-empty auth_token among all Set-Cookie headers; when there is
                // none the current token stays.
                var token = cookies.Select(_cookieParser.GetAuthTokenFromSetCookieValue).FirstOrDefault(t => t.Length > 0);
                if (token != null)
                {
                    AuthToken = token;
                }
            }

            return response;
        }

        private string ToBody(object body, bool ignoreNulls, bool discardBlankList)
        {
            // A string is taken as a ready body and is neither serialized again nor stripped of
            // empty lists.
            if (body is string text)
            {
                return text;
            }

            var json = Serializer.Serialize(body, ignoreNulls);
            if (!discardBlankList)
            {
                return json;
            }

            var tree = JToken.Parse(json);
            // Removes every property, at any depth, whose value is an empty array:
            // {"a":[],"b":{"c":[]},"d":[1]} becomes {"b":{},"d":[1]}. The matches are copied to a
            // list first because removing them while walking Descendants would change the sequence
            // being enumerated.
            foreach (var empty in ((JContainer)tree).Descendants().OfType<JProperty>().Where(p => p.Value is JArray array && !array.HasValues).ToList())
            {
                empty.Remove();
            }

            return tree.ToString(Newtonsoft.Json.Formatting.None);
        }

        private static HttpContent CreateContent(string text, ResponseType? requestType)
        {
            // A null body is sent as empty content.
            var content = new StringContent(text ?? string.Empty, Encoding.UTF8);
            content.Headers.ContentType = new MediaTypeHeaderValue(SerenityRequest.GetMediaType(requestType)) { CharSet = "utf-8" };
            return content;
        }

        /// <summary>
        /// Joins a link to the server's address and adds the query. A link that already holds a
        /// query (a next-page link) keeps it, and its parameters win over the same ones given again.
        /// </summary>
        private Uri BuildUri(string link, IDictionary<string, string> queryParams)
        {
            var builder = UriHelper.BuildUriFromPartial(link, IP, Scheme, Port);
            if (queryParams != null && queryParams.Count > 0)
            {
                // The link's own query is kept as it is, and its keys are collected unescaped so
                // they can be matched against the new parameters.
                var existing = builder.Query.TrimStart('?');
                var existingKeys = new HashSet<string>(existing.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(pair => Uri.UnescapeDataString(pair.Split('=')[0])));
                // For example, the link "/x?count=10" with count=0 and offset=5 gives
                // "count=10&offset=5": count is dropped because the link already has it. Keys and
                // values are escaped, and a null value is sent as empty.
                var query = string.Join("&", queryParams.Where(p => !existingKeys.Contains(p.Key))
                    .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
                // The "&" is added only when both parts are non-empty, so neither a leading nor a
                // doubled separator appears.
                builder.Query = existing.Length > 0 && query.Length > 0 ? existing + "&" + query : existing + query;
            }

            return builder.Uri;
        }

        #endregion
    }
}
