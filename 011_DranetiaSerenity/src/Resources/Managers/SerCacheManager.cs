/*
 * Caches parsed responses by key for one minute and keeps concurrent callers from fetching the
 * same key twice at once. A caller that finds a fetch for the key in progress waits up to five
 * seconds for it, then checks the cache. On a miss, the caller records its own in-progress marker,
 * runs the update function, and stores the result only if it succeeded. It then removes and
 * completes the marker so waiters resume. Exceptions from the update function propagate to the
 * caller after this cleanup.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Concurrent;
using System.Runtime.Caching;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources.Managers
{
    internal class SerCacheManager : IDisposable
    {
        /// <summary>
        /// Cache expiration interval.
        /// </summary>
        private static readonly TimeSpan CACHE_EXPIRATION_INTERVAL = new TimeSpan(0, 1, 0);

        /// <summary>
        /// How long to wait for an in-progress cache item to complete.
        /// </summary>
        private static readonly TimeSpan CACHEINPROGRESS_MAX_WAIT = new TimeSpan(0, 0, 5);
        private readonly object _padlock = new object();
        private readonly MemoryCache _cachedParsedResponses;
        /// <summary>
        /// Maps a key to a completion source that is completed when the fetch for that key
        /// finishes, whether or not it succeeded.
        /// </summary>
        private readonly ConcurrentDictionary<string,TaskCompletionSource<bool>> _cacheInProgress;

        public SerCacheManager()
        {
            _cachedParsedResponses = new MemoryCache(new Guid().ToString());
            _cacheInProgress = new ConcurrentDictionary<string, TaskCompletionSource<bool>>();
        }

        public async Task<SerParsedResponse<T>> GetOrUpdate<T>(string key, Func<Task<SerParsedResponse<T>>> updateFunc)
        {
            TaskCompletionSource<bool> taskCompSource;
            if (_cacheInProgress.TryGetValue(key, out taskCompSource))
            {
                // On timeout the wait is only logged. The caller then checks the cache and, on a
                // miss, runs its own fetch.
                if (await Task.WhenAny(taskCompSource.Task, Task.Delay(CACHEINPROGRESS_MAX_WAIT)) != taskCompSource.Task)
                {
                    Log.WarnFormat1("Wait for cache in progress timed out: key={0}", key);
                }
            }

            SerParsedResponse<T> parsedResponse;
            // A waiter usually finds the entry here. It does not if the fetch failed, since
            // unsuccessful responses are never stored.
            if (TryGet(key, out parsedResponse))
            {
                return parsedResponse;
            }

            Log.InfoFormat1("Getting fresh data: key={0}", key);
            taskCompSource = new TaskCompletionSource<bool>();
            _cacheInProgress.TryAdd(key, taskCompSource);

            try
            {
                parsedResponse = await updateFunc();
                // Failed responses are returned to this caller but not cached, so the next call
                // fetches again.
                if (parsedResponse.Success)
                {
                    AddOrUpdate(key, parsedResponse);
                }
                return parsedResponse;
            }
            finally
            {
                // Runs even when updateFunc throws. The marker is removed before it is completed,
                // so a woken waiter does not find it still present.
                TaskCompletionSource<bool> temp;
                _cacheInProgress.TryRemove(key, out temp);
                taskCompSource.TrySetResult(true);
            }
        }

        /// <summary>
        /// A miss occurs when the entry is absent, when it was stored under a different T (the
        /// as-cast yields null), or when it is past its own Expires time.
        /// </summary>
        private bool TryGet<T>(string key, out SerParsedResponse<T> parsedResponse)
        {
            SerCachedParsedResponse<T> item;
            lock (_padlock)
            {
                item = _cachedParsedResponses.Get(key) as SerCachedParsedResponse<T>;
            }
            if (item != null && DateTime.UtcNow <= item.Expires)
            {
                parsedResponse = item.ParsedResponse;
                return true;
            }
            else
            {
                parsedResponse = null;
                return false;
            }
        }
        
        /// <summary>
        /// Removes any existing entry before adding, because MemoryCache.Add does not replace an
        /// existing key. The lock keeps the remove and the add together.
        /// </summary>
        internal void AddOrUpdate<T>(string key, SerParsedResponse<T> parsedResponse)
        {
            lock (_padlock)
            {
                if (_cachedParsedResponses.Contains(key))
                {
                    _cachedParsedResponses.Remove(key);
                }

                SerCachedParsedResponse<T> item = new SerCachedParsedResponse<T>();
                item.ParsedResponse = parsedResponse;
                // The same instant drives both the explicit Expires check in TryGet and
                // MemoryCache's absolute expiration. An entry stored at 12:00:00 UTC is served
                // until 12:01:00.
                item.Expires = DateTime.UtcNow.Add(CACHE_EXPIRATION_INTERVAL);
                _cachedParsedResponses.Add(key, item, new CacheItemPolicy { AbsoluteExpiration = item.Expires });
            }
        }

        /// <summary>
        /// Disposes the memory cache under the lock so it does not happen during a TryGet or an
        /// AddOrUpdate. In-progress markers are cleared without being completed.
        /// </summary>
        public void Dispose()
        {
            lock (_padlock)
            {
                _cachedParsedResponses.Dispose();
            }
            _cacheInProgress.Clear();
        }
    }
    /// <summary>
    /// Pairs a parsed response with the UTC time after which TryGet treats it as stale.
    /// </summary>
    internal class SerCachedParsedResponse<T>
    {
        public DateTime Expires { get; set; }
        public SerParsedResponse<T> ParsedResponse { get; set; }
    }
}
