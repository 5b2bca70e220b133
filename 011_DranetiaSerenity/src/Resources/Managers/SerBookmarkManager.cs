/*
 * Manages bookmarks for a SerSystem: it builds the live Bookmarks collection from the system's
 * bookmarks link, runs one-off queries by data source, time range or ID, checks bookmark
 * permissions, and posts new plain, private or locked bookmarks. The permission checks and
 * bookmark creation share three cached link lookups. Each lookup queries the bookmarks resource
 * with a count parameter and reads a creation link from the reply; a missing link is treated as a
 * missing right. ClientChanged must run whenever the client changes, because it rebuilds Bookmarks
 * and flushes those caches. Query failures are logged and become null or empty results, and
 * creation failures become SaveBookmarkResultType values rather than exceptions.
 */
using Dranetia.Phoenix.Common;
using Dranetia.Phoenix.Common.Diagnostics;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Threading;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Serenity.Resources.Managers
{
    internal class SerBookmarkManager : ISerBookmarkManager, IDisposable
    {
        /// <summary>
        /// The amount of time to cache the $add_bookmark link.
        /// </summary>
        private static readonly TimeSpan GET_LINK_CACHE_VALID_DURATION = TimeSpan.FromSeconds(60);

        private readonly SerSystem _system;
        /// <summary>
        /// Each CacheAction wraps one of the private link lookups below with the 60-second
        /// duration. Execute is called on them by the permission checks and by AddBookmark, and
        /// Flush is called by ClientChanged and by permission checks that pass allowCache false.
        /// </summary>
        private readonly CacheAction<string> _getAddBookmarkLinkAction;
        private readonly CacheAction<string> _getLockBookmarkLinkAction;
        private readonly CacheAction<string> _getAddPrivateBookmarkLinkAction;
        /// <summary>
        /// Null until ClientChanged first runs, and null again after Dispose.
        /// </summary>
        public ISerAsyncCollection<ISerBookmark> Bookmarks { get; private set; }
        /// <summary>
        /// Lock registered with WPF in ClientChanged so that bindings and other threads coordinate
        /// their access to the current Bookmarks collection.
        /// </summary>
        private readonly object _bookmarksLock = new object();

        public SerBookmarkManager(SerSystem system)
        {
            _system = system;
            _getAddBookmarkLinkAction = new CacheAction<string>(GetAddBookmarkLink, GET_LINK_CACHE_VALID_DURATION);
            _getLockBookmarkLinkAction = new CacheAction<string>(GetAddLockedBookmarkLink, GET_LINK_CACHE_VALID_DURATION);
            _getAddPrivateBookmarkLinkAction = new CacheAction<string>(GetAddPrivateBookmarkLink, GET_LINK_CACHE_VALID_DURATION);
        }

        public void ClientChanged()
        {
            string bookmarkLink;
            // The link is read before dispatching; if the rel is absent, bookmarkLink stays null
            // and is still passed to the new collection.
            _system.Links.TryGetValue("/dranetia/rel/bookmarks", out bookmarkLink);

            // Swaps the collection on the UI thread, where EnableCollectionSynchronization and
            // bound views expect it. The old collection is disposed before it is replaced.
            DispatchHelper.DispatchIfNeeded(Application.Current, () =>
            {
                if (Bookmarks != null) Bookmarks.Dispose();

                // Cached creation links belong to the previous client, so they are dropped and
                // fetched again on next use.
                _getAddBookmarkLinkAction.Flush();
                _getLockBookmarkLinkAction.Flush();
                _getAddPrivateBookmarkLinkAction.Flush();

                Bookmarks = new SerAsyncCollection<ISerBookmark, SerBookmarks, SerBookmark>(_system.Client, bookmarkLink, SerBookmarks.DefaultParams);
                BindingOperations.EnableCollectionSynchronization(Bookmarks, _bookmarksLock); //ISerBookmarkManager must be instantiated in UI thread also.

            });
        }

        /// <summary>
        /// Returns null, not an empty list, when the system has no bookmarks link or when the
        /// request throws. Null range bounds are simply left out of the query.
        /// </summary>
        public async Task<IList<ISerBookmark>> GetBookmarksAsync(string dataSourceID, DateTime? rangeStart, DateTime? rangeEnd)
        {
            string relStr;
            if (_system.Links.TryGetValue("/dranetia/rel/bookmarks", out relStr))
            {
                try
                {
                    // The defaults are copied so the shared SerBookmarks.DefaultParams dictionary
                    // is never modified. Add throws on a duplicate key, and the catch below turns
                    // that into a null result.
                    var queryParams = new Dictionary<string, string>(SerBookmarks.DefaultParams);
                    queryParams.Add("data_source_id", dataSourceID);
                    if (rangeStart != null)
                    {
                        queryParams.Add("search_start_time", rangeStart.Value.ToSerenityUTCString());
                    }
                    if (rangeEnd != null)
                    {
                        queryParams.Add("search_end_time", rangeEnd.Value.ToSerenityUTCString());
                    }
                    var response = await _system.Client.GetSerenityResourceAsync<SerBookmarks>(relStr, queryParams);

                    return response.ToListOfInterfaces<ISerBookmark>();
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to get Bookmarks.", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Bypasses the response cache and asks only for bookmarks modified in the last five
        /// minutes, then picks the first one whose Id matches by ordinal string equality. A
        /// bookmark last changed earlier than that is not found, and the method returns null.
        /// </summary>
        public async Task<ISerBookmark> GetBookmarkAsync(string bookmarkID)
        {
            string relStr;
            if (_system.Links.TryGetValue("/dranetia/rel/bookmarks", out relStr))
            {
                try
                {
                    var queryParams = new Dictionary<string, string>(SerBookmarks.DefaultParams);
                    queryParams.Add("modified_since", DateTime.UtcNow.AddMinutes(-5D).ToSerenityUTCString());
                    var response = await _system.Client.GetSerenityResourceAsync<SerBookmarks>(relStr, queryParams, responseType: ResponseType.JSON, useCache: false);
                    if (response != null)
                    {
                        var bookmark = response.Items.FirstOrDefault(bm => string.Equals(bm.Id, bookmarkID));
                        if (bookmark != null)
                        {
                            // The bookmark is parsed from JSON without a client, so the client is
                            // attached before it is handed back.
                            bookmark.Client = _system.Client;
                            return bookmark;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to get Bookmark.", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns ALL bookmarks bookmarked within the minute the specified time occured on the datasource, rounded down.
        /// </summary>
        public async Task<IList<ISerBookmark>> GetBookmarkAsync(string dataSourceID, DateTime bookmarkTime)
        {
            // Returned empty, never null, on a missing link, a null response or an exception.
            var results = new List<ISerBookmark>();
            string relStr;
            if (_system.Links.TryGetValue("/dranetia/rel/bookmarks", out relStr))
            {
                try
                {
                    var queryParams = new Dictionary<string, string>(SerBookmarks.DefaultParams);
                    queryParams.Add("data_source_id", dataSourceID);
                    // The server query spans two minutes on each side: for bookmarkTime 10:30:45
                    // it asks from 10:29:45 to 10:31:45. The filter below narrows the result.
                    queryParams.Add("search_start_time", bookmarkTime.AddMinutes(-1D).ToSerenityUTCString());
                    queryParams.Add("search_end_time", bookmarkTime.AddMinutes(1D).ToSerenityUTCString());
                    var response = await _system.Client.GetSerenityResourceAsync<SerBookmarks>(relStr, queryParams, responseType: ResponseType.JSON, useCache: false);
                    if (response != null)
                    {
                        // Using the 10:30:45 example, roundedTime is 10:30:00. Only bookmarks
                        // whose Time parses to exactly that instant in UTC are kept, so one at
                        // 10:30:20 is dropped. DateTime.Parse throws on an unparsable Time, and
                        // the catch then returns an empty list.
                        var roundedTime = bookmarkTime.Truncate(Dranetia.Phoenix.Common.Extensions.TruncateType.MINUTE);
                        foreach (var bm in response.Items.Where(bm => (roundedTime.Equals(DateTime.Parse(bm.Time).ToUniversalTime()))))
                        {
                            bm.Client = _system.Client;
                            results.Add(bm);
                        }

                        return results;
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("Failed to get Bookmark.", ex);
                }
            }
            return results;
        }

        /// <summary>
        /// This method ensures that the user has rights to create a bookmark
        /// </summary>
        public async Task<bool> HasAddBookmarkPermission(bool allowCache = false, string dataSourceId = null)
        {
            // Without caching, the shared link cache is cleared first, so AddBookmark also sees
            // the fresh result afterwards.
            if (!allowCache)
            {
                _getAddBookmarkLinkAction.Flush();
            }

            // A data source ID bypasses the cached action and queries that data source's own
            // bookmarks link every time. The user has permission when the returned link is
            // non-empty.
            return dataSourceId == null ? 
                (await _getAddBookmarkLinkAction.Execute()).HasValue() : 
                (await GetAddBookmarkForDataSourceLink(dataSourceId)).HasValue();

        }

        /// <summary>
        /// This method ensures that the user has rights to lock bookmarks
        /// </summary>
        public async Task<bool> HasLockBookmarkPermission(bool allowCache = false)
        {
            if (!allowCache)
            {
                _getLockBookmarkLinkAction.Flush();
            }
            
            return (await _getLockBookmarkLinkAction.Execute()).HasValue();
        }

        /// <summary>
        /// This method ensures that the user has rights to create a private bookmark
        /// </summary>
        public async Task<bool> HasAddPrivateBookmarkPermission(bool allowCache = false)
        {
            if (!allowCache)
            {
                _getAddPrivateBookmarkLinkAction.Flush();
            }
            return (await _getAddPrivateBookmarkLinkAction.Execute()).HasValue();
        }

        /// <summary>
        /// When queried for $bookmarks with the count=1 query parameter, serenity returns an extra link that allows bookmark creation.
        /// </summary>
        private async Task<string> GetAddBookmarkLink()
        {
            string relStr;
            if (_system.Links.TryGetValue("/dranetia/rel/bookmarks", out relStr))
            {
                try
                {
                    // The reply to a count=1 query carries AddBookmarkLink when the user may
                    // create bookmarks. A null reply or an exception gives null, which callers
                    // read as no permission.
                    var queryParams = new Dictionary<string, string> { { "count", "1" } };
                    var response = await _system.Client.GetSerenityResourceAsync<SerBookmarks>(relStr, queryParams, responseType: ResponseType.JSON, useCache: false);
                    if (response != null)
                    {
                        return response.AddBookmarkLink;
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("User does not have permission to add bookmark.", ex);
                }
            }
            return null;
        }
        private async Task<string> GetAddBookmarkForDataSourceLink(string dataSourceId)
        {
            string dataSourceRelStr;
            // The system-level data_sources link must exist, although only its presence is
            // checked. The bookmarks link actually queried comes from the data source itself.
            if (_system.Links.TryGetValue("/dranetia/rel/data_sources", out dataSourceRelStr))
            {
                try
                {
                    // forceRefresh gets current links for the data source. A failed cast or a null
                    // source throws inside the try and gives null.
                    SerDataSource source = (SerDataSource)await _system.GetDataSourceAsync(dataSourceId, forceRefresh: true);
                    string relStr;
                    if (source.Links.TryGetValue("/dranetia/rel/bookmarks", out relStr))
                    {
                        var queryParams = new Dictionary<string, string> { { "count", "1" } };
                        var response = await _system.Client.GetSerenityResourceAsync<SerBookmarks>(relStr, queryParams, responseType: ResponseType.JSON, useCache: false);
                        if (response != null)
                        {
                            return response.AddBookmarkLink;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("User does not have permission to add bookmark.", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// When queried for $bookmarks with the count=0 query parameter, serenity returns an extra link that allows locked bookmark creation.
        /// </summary>
        private async Task<string> GetAddLockedBookmarkLink()
        {
            string relStr;
            if (_system.Links.TryGetValue("/dranetia/rel/bookmarks", out relStr))
            {
                try
                {
                    // Uses count=0, unlike the count=1 queries of the other two lookups, and reads
                    // AddLockedBookmarkLink from the reply.
                    var queryParams = new Dictionary<string, string> { { "count", "0" } };
                    var response = await _system.Client.GetSerenityResourceAsync<SerBookmarks>(relStr, queryParams, responseType: ResponseType.JSON, useCache: false);
                    if (response != null)
                    {
                        return response.AddLockedBookmarkLink;
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("User does not have permission to lock bookmark.", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// When queried for $bookmarks with the count=1 query parameter, serenity returns an extra link that allows private bookmark creation.
        /// </summary>
        private async Task<string> GetAddPrivateBookmarkLink()
        {
            string relStr;
            if (_system.Links.TryGetValue("/dranetia/rel/bookmarks", out relStr))
            {
                try
                {
                    // Same query as GetAddBookmarkLink, but it reads AddPrivateBookmarkLink, so
                    // the two rights are cached separately.
                    var queryParams = new Dictionary<string, string> { { "count", "1" } };
                    var response = await _system.Client.GetSerenityResourceAsync<SerBookmarks>(relStr, queryParams, responseType: ResponseType.JSON, useCache: false);
                    if (response != null)
                    {
                        return response.AddPrivateBookmarkLink;
                    }
                }
                catch (Exception ex)
                {
                    Log.DebugException("User does not have permission to add private bookmark.", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Make a post request to add bookmark to Serenity
        /// </summary>
        public async Task<SaveBookmarkResultType> AddBookmark(string dataSourceId, string name, string description, string groupId, DateTime time, bool isPrivate, DateTime? lockStart, DateTime? lockEnd)
        {
            // Locking needs both bounds. If only one is given, the bookmark is created unlocked
            // and the bound is ignored. isPrivate plays no part in the locked path.
            if(lockStart != null && lockEnd != null)
            {
                return await AddLockedBookmark(dataSourceId, name, description, groupId, time, (DateTime)lockStart, (DateTime)lockEnd);
            }
            
            // The cached link is used when present and fetched otherwise. No link means the user
            // lacks the right, and FAILURE_UNAUTHORIZED is returned before any request is made.
            string link = isPrivate ? await _getAddPrivateBookmarkLinkAction.Execute() : await _getAddBookmarkLinkAction.Execute();
            if (link.HasValue())
            {
                try
                {
                    var bookmarkRequest = new SerNewBookmarkRequest(dataSourceId, time.ToSerenityUTCString(), name, description, groupId);
                    HttpStatusCode statusCode;
                    try
                    {
                        HttpResponseMessage response = await _system.Client.PostSerenityResourceAsync(link, bookmarkRequest);
                        // A null response counts as a server error and ends as FAILURE_OTHER.
                        statusCode = response?.StatusCode ?? HttpStatusCode.InternalServerError;
                    }
                    catch (SerenityException ex)
                    {
                        // A Serenity Unauthorized code maps to 401 whatever HTTP status came with
                        // it. Other Serenity errors keep their HTTP status; other exception types
                        // reach the outer catch.
                        statusCode = ex.Code == SerenityCode.Unauthorized ? HttpStatusCode.Unauthorized : ex.HttpCode;
                    }
                    // Both 200 and 201 count as success. 403 means there is no recording at the
                    // bookmark time, 401 means unauthorized, and any other status is logged and
                    // falls through to FAILURE_OTHER.
                    if (statusCode == HttpStatusCode.OK || //(non-Serenity status code)
                        statusCode == HttpStatusCode.Created) //Serenity status code
                    {
                        return SaveBookmarkResultType.SUCCESS;
                    }
                    if (statusCode == HttpStatusCode.Forbidden)
                    {
                        Log.Info("AddBookmark Failed: Datasource does not have a recording at the specified time.");
                        return SaveBookmarkResultType.FAILURE_NO_CLIP_AT_TIME;
                    }
                    if (statusCode == HttpStatusCode.Unauthorized)
                    {
                        return SaveBookmarkResultType.FAILURE_UNAUTHORIZED;
                    }
                    else
                    {
                        Log.Warn($"AddBookmark Failed: {statusCode}");
                    }
                }
                catch (Exception ex)
                {
                    Log.WarnException("AddBookmark Failed", ex);
                }
            }
            else
            {
                Log.Error("AddBookmark Link missing: Does the user have permission to create a bookmark?");
                return SaveBookmarkResultType.FAILURE_UNAUTHORIZED;
            }
            // Reached after an unexpected status code or any exception other than a
            // SerenityException.
            return SaveBookmarkResultType.FAILURE_OTHER;
        }

        private async Task<SaveBookmarkResultType> AddLockedBookmark(string dataSourceId, string name, string description, string groupId, DateTime time, DateTime lockStart, DateTime lockEnd)
        {
            // Uses the lock-link cache, which HasLockBookmarkPermission may have flushed or
            // filled.
            string link = await _getLockBookmarkLinkAction.Execute();
            if (link.HasValue())
            {
                try
                {
                    var bookmarkRequest = new SerNewLockedBookmarkRequest(dataSourceId, time.ToSerenityUTCString(), lockStart.ToSerenityUTCString(), lockEnd.ToSerenityUTCString(), name, description, groupId);
                    HttpStatusCode statusCode;
                    HttpResponseMessage response = null;
                    // Stays None unless a SerenityException is caught. That lets a 403 be told
                    // apart by its Serenity code.
                    var serenityCode = SerenityCode.None;
                    try
                    {
                        response = await _system.Client.PostSerenityResourceAsync(link, bookmarkRequest);
                        statusCode = response?.StatusCode ?? HttpStatusCode.InternalServerError;
                    }
                    catch (SerenityException ex)
                    {
                        // Unlike AddBookmark, the HTTP status is used as is, so a Serenity
                        // Unauthorized code with a different HTTP status does not become 401.
                        statusCode = ex.HttpCode;
                        serenityCode = ex.Code;
                    }
                    if (statusCode == HttpStatusCode.OK || //(non-Serenity status code)
                        statusCode == HttpStatusCode.Created) //Serenity status code
                    {
                        return SaveBookmarkResultType.SUCCESS;
                    }
                    if (statusCode == HttpStatusCode.Forbidden)
                    {
                        // A 403 with the Unprocessable code is reported as a lock that could not
                        // be applied. Any other 403 is treated as no recording at the time.
                        if (serenityCode == SerenityCode.Unprocessable)
                        {
                            Log.Debug($"Http Error {statusCode} Serenity Error {serenityCode}");
                            return SaveBookmarkResultType.FAILURE_LOCK_UNPROCESSABLE;
                        }
                        else
                        {
                            Log.Info("AddLockedBookmark Failed: Datasource does not have a recording at the specified time.");
                            return SaveBookmarkResultType.FAILURE_NO_CLIP_AT_TIME;
                        }
                    }
                    // 501 means the server does not support locking bookmarks.
                    if (statusCode == HttpStatusCode.NotImplemented)
                    {
                        return SaveBookmarkResultType.FAILURE_LOCK_UNSUPPORTED;
                    }
                    if (statusCode == HttpStatusCode.Unauthorized)
                    {
                        return SaveBookmarkResultType.FAILURE_UNAUTHORIZED;
                    }
                    else
                    {
                        Log.Warn($"AddLockedBookmark Failed: {statusCode}");
                    }
                }
                catch (Exception ex)
                {
                    Log.WarnException("AddLockedBookmark Failed", ex);
                }
            }
            else
            {
                Log.Error("AddLockedBookmark link missing: Does the user have permission to create and lock a bookmark?");
                return SaveBookmarkResultType.FAILURE_UNAUTHORIZED;
            }
            // Reached after an unexpected status or a non-Serenity exception.
            return SaveBookmarkResultType.FAILURE_OTHER;
        }

        public void Dispose()
        {
            // Setting the property to null makes a second Dispose a no-op, and a later
            // ClientChanged creates a new collection.
            Bookmarks?.Dispose();
            Bookmarks = null;
        }
    }
}
