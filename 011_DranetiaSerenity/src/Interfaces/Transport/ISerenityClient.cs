using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces.Transport
{
    /// <summary>
    /// A session with one server: it sends the requests of the resources and reads their replies.
    /// Callers name some options differently (transport/responseType, useCache/allowCache/
    /// cachedResource), so those names have overloads of their own.
    /// </summary>
    public interface ISerenityClient : IDisposable
    {
        string IP { get; }

        int Port { get; }

        bool SSL { get; }

        string UserName { get; }

        string Password { get; }

        string AuthToken { get; }

        /// <summary>
        /// The API version agreed with the server.
        /// </summary>
        Version Version { get; }

        ISerSystem CachedSystem { get; }

        ISerenitySerializer Serializer { get; }

        /// <summary>
        /// Reads the root resource "/system"; without refresh a system read before is returned.
        /// </summary>
        Task<ISerSystem> GetSystemAsync(bool refresh = false);

        Task<DateTimeOffset?> GetServerTimeAsync();

        Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams = null, ResponseType transport = ResponseType.JSON,
            bool useCache = false, bool cacheResults = true, bool expectCollectionHeader = false, bool useCreationLinks = false,
            bool getAllItemsFromPaginatedResource = false, bool forceEmbeded = false);

        Task<T> GetSerenityResourceAsync<T>(string link, ResponseType responseType);

        Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams, ResponseType responseType, bool useCache);

        Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams, bool allowCache);

        Task<T> GetSerenityResourceAsync<T>(string link, IDictionary<string, string> queryParams, bool cachedResource, bool expectCollectionHeader = false);

        Task<string> GetHttpJsonResourceAsync(string link);

        Task<SerByteArrayList> GetSerenityMultipartImageAsync(string link, IDictionary<string, string> queryParams);

        Task<HttpResponseMessage> PostSerenityResourceAsync<T>(string link, T body, bool useCookie = true, ResponseType? requestType = null,
            bool throwIfNotFound = false, bool throwIfFailed = false, bool silent = false, IDictionary<string, string> customHeaders = null,
            bool autoCorrectContent = false, bool useCreationLinks = false);

        Task<HttpResponseMessage> PostSerenityResourceAsync<T>(string link, T body, ResponseType responseType);

        Task<TResponse> PostAndGetSerenityResourceAsync<TRequest, TResponse>(string link, TRequest body, bool addTransactionGuid = false,
            bool throwExceptionOnBadHttpStatus = true, bool transactionLoggingEnabled = true, bool discardBlankList = false, bool useGetSerenity = false);

        Task<HttpResponseMessage> PostSerenityDataAsync(string link, HttpContent dataStrm, bool throwIfNotFound = false);

        Task<HttpResponseMessage> PutSerenityResourceAsync<T>(string link, T body, HttpContent content = null, bool useCookie = true,
            ResponseType? responseType = null, bool throwIfFailed = false);

        Task<HttpResponseMessage> PatchSerenityResourceAsync(string link, object resource, bool needsToBeLogged = true, bool ignoreNulls = false,
            bool useCookie = true, ResponseType? responseType = null, bool ignoreUnauthenticatedError = false);

        Task<HttpResponseMessage> PatchSerenityResourceAsync(string link, object resource, bool logSendAndResponse, bool tryEnableByteSwap);

        Task<HttpResponseMessage> PatchSerenityResourceIgnoreNullsAsync(string link, object resource);

        /// <summary>
        /// Sends the PATCH on a connection of its own, without the shared http client.
        /// </summary>
        Task PatchPtzResourceWithTcpClientAsync(string link, object resource);

        Task<HttpResponseMessage> DeleteSerenityResourceAsync(string link);

        Task DownloadSerenityResourceAsync(string link, IDictionary<string, string> queryParams, string file, SerDownloadCallbacks callbacks = null);

        Task DownloadSerenityResourceAsync(string link, IDictionary<string, string> queryParams = null, Stream outStrm = null, SerDownloadCallbacks callbacks = null);

        Task<SerParsedResponse<T>> ParseResponse<T>(HttpResponseMessage response);

        /// <summary>
        /// Drops the session token and logs in again with the new password on the next request.
        /// </summary>
        void ClearAuthTokenAndSetPassword(string password);
    }
}
