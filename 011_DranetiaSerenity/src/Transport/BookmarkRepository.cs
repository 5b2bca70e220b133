/*
 * Routes bookmark requests to the connected systems held in the connection store and forwards each
 * one to that system's bookmark manager. Permission checks either ask the one system named by an
 * ID or ask every connection and pass if any says yes. Add and single-bookmark lookup validate
 * their IDs first, while the list fetches return an empty list when no connection matches. Refresh
 * hooks a page callback onto each connection's bookmark collection, starts its load, and streams
 * the pages through one replay subject.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Linq;
using System.Threading;
using Dranetia.Serenity.Interfaces;
using System.Net;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Utils;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Transport
{
	class BookmarkRepository : ResourceRepository<ISerBookmark>, IBookmarkRepository
	{
        public BookmarkRepository(SerenityConnectionStore connectionStore) : base(connectionStore)
        { }

        /// <summary>
        /// With a systemId, only that system is asked, and the lambda yields false when the system
        /// passed in is null. Otherwise every connection is asked at once with no data source; with
        /// no connections, WhenAll gives an empty array and the result is false.
        /// </summary>
        public async Task<bool> HasAddBookmarkPermission(bool useCache = false, string systemId = null, string dataSourceId = null)
        {
            if (systemId != null)
            {
                return await DoSystemSpecificAction(systemId, async (system)
                    => system == null ? false : await system.BookmarkManager.HasAddBookmarkPermission(useCache, dataSourceId));
            }

            var results = await Task.WhenAll(ConnectionStore.GetConnections().ToList().Select(c => c.SerSystem.BookmarkManager.HasAddBookmarkPermission(useCache, null)));
            return results.Any(r => r == true);
        }

        /// <summary>
        /// Same shape as the add check: one named system, or any-true across all connections.
        /// </summary>
        public async Task<bool> HasLockBookmarkPermission(bool useCache = false, string systemId = null)
        {
            if (systemId != null)
            {
                return await DoSystemSpecificAction(systemId, async (system)
                    => system == null ? false : await system.BookmarkManager.HasLockBookmarkPermission(useCache));
            }

            var results = await Task.WhenAll(ConnectionStore.GetConnections().ToList().Select(c => c.SerSystem.BookmarkManager.HasLockBookmarkPermission(useCache)));
            return results.Any(r => r == true);
        }

        /// <summary>
        /// Same shape as the add check, asking about private bookmarks.
        /// </summary>
        public async Task<bool> HasAddPrivateBookmarkPermission(bool useCache = false, string systemId = null)
        {
            if (systemId != null)
            {
                return await DoSystemSpecificAction(systemId, async (system)
                    => system == null ? false : await system.BookmarkManager.HasAddPrivateBookmarkPermission(useCache));
            }

            var results = await Task.WhenAll(ConnectionStore.GetConnections().ToList().Select(c => c.SerSystem.BookmarkManager.HasAddPrivateBookmarkPermission(useCache)));
            return results.Any(r => r == true);
        }

        /// <summary>
        /// Both IDs must be non-blank or this throws before any lookup. An unknown but well-formed
        /// systemId is logged and reported as FAILURE_OTHER instead.
        /// </summary>
        public Task<SaveBookmarkResultType> Add(string dataSourceId, string systemId, string name, string description, string groupId, DateTime time, bool isPrivate, DateTime? lockStart, DateTime? lockEnd)
        {
            if (string.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentException("systemId must have a value.");
            }

            if (string.IsNullOrWhiteSpace(dataSourceId))
            {
                throw new ArgumentException("dataSourceId must have a value.");
            }

            var system = GetSystemFromId(systemId);
            if (system == null)
            {
                Log.Error($"Could not add bookmark, no connected system found with ID '{systemId}'.");
                return Task.FromResult(SaveBookmarkResultType.FAILURE_OTHER);
            }

            return system.BookmarkManager.AddBookmark(dataSourceId, name, description, groupId, time, isPrivate, lockStart, lockEnd);
        }

        /// <summary>
        /// First throws when no connection has the data source's SystemId; that is caught and the
        /// caller gets an empty list. Only exceptions thrown while finding the connection or
        /// starting the call are caught here, so a fault inside the returned task still reaches the
        /// caller.
        /// </summary>
        public Task<IList<ISerBookmark>> GetBookmarksAsync(ISerDataSource dataSource, DateTime? rangeStart, DateTime? rangeEnd)
        {
            try
            {
                return ConnectionStore.GetConnections().First(conn => conn.SerSystem.ID == dataSource.SystemId).SerSystem.BookmarkManager.GetBookmarksAsync(dataSource.ID, rangeStart, rangeEnd);
            }
            catch(Exception e)
            {
                Log.DebugException(e);
            }

            return Task.FromResult(new List<ISerBookmark>() as IList<ISerBookmark>);
        }

        /// <summary>
        /// Same lookup and empty-list fallback as the range fetch, keyed by systemId and a single
        /// time.
        /// </summary>
        public Task<IList<ISerBookmark>> GetBookmarkAsync(string systemId, string dataSourceId, DateTime time)
        {
            try
            {
                return ConnectionStore.GetConnections().First(conn => conn.SerSystem.ID == systemId).SerSystem.BookmarkManager.GetBookmarkAsync(dataSourceId, time);
            }
            catch(Exception e)
            {
                Log.DebugException(e);
            }

            return Task.FromResult(new List<ISerBookmark>() as IList<ISerBookmark>);
        }

        /// <summary>
        /// Unlike the list fetches, blank IDs throw, and a missing system gives a null bookmark
        /// rather than an empty result.
        /// </summary>
        public Task<ISerBookmark> GetBookmarkAsync(string bookmarkId, string systemId)
        {
            if (string.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentException("systemId must have a value.");
            }

            if (string.IsNullOrWhiteSpace(bookmarkId))
            {
                throw new ArgumentException("bookmarkId must have a value.");
            }

            return DoSystemSpecificAction(systemId, (system) =>
                system == null ?
                    Task.FromResult((ISerBookmark)null)
                    : system.BookmarkManager.GetBookmarkAsync(bookmarkId));
        }

        public override ObservableResult<ISerBookmark> Refresh(CancellationToken cancelToken)
        {
            // The page-count dictionary and the replay subject are shared by the callbacks of all
            // connections. The subject replays every page to subscribers that join late.
            var totalResultsPerConnection = new Dictionary<IPEndPoint, int>();
            var subject = new ReplaySubject<PageData<ISerBookmark>>();
            // Select is deferred, so the callbacks are attached and the loads started only when
            // this sequence is enumerated, and again on each further enumeration.
            IEnumerable<Task<IList<ISerBookmark>>> tasks = ConnectionStore.GetConnections().Select(connection =>
            {
                ISerBookmarkManager bookmarks = connection.SerSystem.BookmarkManager;
                // This assignment replaces any callback already set on the collection.
                bookmarks.Bookmarks.PageLoaded = (page) =>
                {
                    PerPageAction(page, totalResultsPerConnection, connection, subject, cancelToken);
                };

                return bookmarks.Bookmarks.LoadAsync();
            });
            return new ObservableResult<ISerBookmark>(subject, tasks);
        }
    }
}
