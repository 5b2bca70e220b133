namespace Dranetia.Phoenix.Common.Util
{
    using System;
    using System.Runtime.Caching;
    using System.Threading.Tasks;
    using Threading;

    /// <summary>
    /// A simple wrapper for events that gives a granular ability to sink cached items for a specified amount of time.
    /// </summary>
    /// <typeparam name="T">The Type to cache.</typeparam>
    public class SimpleMemoryCacher<T>
    {
        /// <summary>
        /// _padlock guards every access to _memoryCache made through this class.
        /// </summary>
        private readonly object _padlock = new object();
        private readonly MemoryCache _memoryCache;
        private readonly TimeSpan _cacheExpirationInterval;
        private readonly AsyncGate _gate = new AsyncGate(true);

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleMemoryCacher{T}"/> class.
        /// </summary>
        /// <param name="cacheName">The name of the cache.</param>
        /// <param name="cacheExpirationInterval">The amount of time the cache should be preserved. Setting this to <see cref="TimeSpan.Zero"/> will effectively disable this and all the methods will simply return whatever was passed in.</param>
        public SimpleMemoryCacher(string cacheName, TimeSpan cacheExpirationInterval)
            : this(cacheName, cacheExpirationInterval, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleMemoryCacher{T}"/> class.
        /// </summary>
        /// <param name="cacheName">The name of the cache.</param>
        /// <param name="cacheExpirationInterval">The amount of time the cache should be preserved.</param>
        /// <param name="disposeItemOnExpiration">If true and the cached item implements <see cref="IDisposable"/> then dispose the cache item when it expires.</param>
        public SimpleMemoryCacher(string cacheName, TimeSpan cacheExpirationInterval, bool disposeItemOnExpiration)
        {
            _cacheExpirationInterval = cacheExpirationInterval;
            // A zero interval leaves _memoryCache null. Then GetOrUpdate runs updateFunc on every
            // call, TryGet misses, and AddOrUpdate and Remove do nothing. Only exactly zero
            // disables the cache.
            if (_cacheExpirationInterval != TimeSpan.Zero)
            {
                _memoryCache = new MemoryCache(cacheName);
            }

            DisposeItemOnExpiration = disposeItemOnExpiration;
        }

        /// <summary>
        /// Gets or sets whether or not to dispose of <see cref="IDisposable" /> objects when it expires from the cache.
        /// </summary>
        /// <value><c>true</c> to dispose items upon cache expirations; otherwise <c>false</c>. Defaults to <c>false</c>.</value>
        public bool DisposeItemOnExpiration { get; set; }

        /// <summary>
        /// Intelligently gets a cached object or runs the given function and updates the cache with the <see cref="Func{T}" /> result.
        /// </summary>
        /// <param name="key">The cache key used.</param>
        /// <param name="updateFunc">A function to be called and cached whenever the cache is expired.</param>
        /// <returns>Either the existing cache value or the results of the function called.</returns>
        public T GetOrUpdate(string key, Func<T> updateFunc)
        {
            if (_memoryCache == null)
            {
                return updateFunc.Invoke();
            }

            T memValue;

            // The lookup and the update are not atomic here. Two callers that miss at the same
            // time both run updateFunc, and the later AddOrUpdate replaces the earlier entry.
            if (TryGet(key, out memValue))
            {
                return memValue;
            }

            memValue = updateFunc.Invoke();

            // A null result is not cached, so the next call runs updateFunc again. For a value
            // type T the check is always true, so default values such as 0 are cached.
            if (memValue != null)
            {
                this.AddOrUpdate(key, memValue);
            }

            return memValue;
        }

        /// <summary>
        /// Intelligently gets a cached object or runs the given function and updates the cache with the <see cref="Func{T}" /> result.
        /// </summary>
        /// <param name="key">The cache key used.</param>
        /// <param name="updateFunc">A function to be called and cached whenever the cache is expired.</param>
        /// <returns>Either the existing cache value or the results of the function called.</returns>
        public async Task<T> GetOrUpdateAsync(string key, Func<Task<T>> updateFunc)
        {
            if (_memoryCache == null)
            {
                return await updateFunc.Invoke();
            }

            try
            {
                await _gate.WaitForGateToOpen(TimeSpan.FromSeconds (15));

                if (this.TryGet(key, out T memValue))
                {
                    return memValue;
                }

                memValue = await updateFunc.Invoke();

                if (memValue != null)
                {
                    this.AddOrUpdate(key, memValue);
                }

                return memValue;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on every exit path, including when the wait or updateFunc throws.
                _gate.OpenGate();
            }
        }

        /// <summary>
        /// Removes an cached object by key.
        /// </summary>
        /// <param name="key">The object key.</param>
        /// <returns>True if removed; otherwise false.</returns>
        public object Remove(string key)
        {
            if (_memoryCache == null)
            {
                return null;
            }

            lock (_padlock)
            {
                // Returns the removed entry, which is the wrapper rather than a T, or null when
                // the key is absent. An entry removed this way is not disposed.
                return _memoryCache.Remove(key);
            }
        }

        /// <summary>
        /// Tries to get a cached object.
        /// </summary>
        /// <param name="key">The object key.</param>
        /// <param name="cachedObject">The object.</param>
        /// <returns>True if found; otherwise false.</returns>
        public bool TryGet(string key, out T cachedObject)
        {
            CachedObjectWrapper<T> cacheWrapper = null;

            lock (_padlock)
            {
                if (_memoryCache != null)
                {
                    cacheWrapper = _memoryCache.Get(key) as CachedObjectWrapper<T>;
                }
            }

            // An entry past its Expires counts as a miss even when the cache still returns it.
            // Reaching Expires exactly still counts as a hit.
            if (cacheWrapper != null
                && DateTime.UtcNow <= cacheWrapper.Expires)
            {
                cachedObject = cacheWrapper.CachedObject;
                return true;
            }

            cachedObject = default(T);
            return false;
        }

        /// <summary>
        /// Adds or updates a cache object for a specified key.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <param name="cachedObject">The object to cache.</param>
        public void AddOrUpdate(string key, T cachedObject)
        {
            if (_memoryCache == null)
            {
                return;
            }

            // Contains, Remove and Add run under one lock, so no other call through this class
            // sees the key missing in between. The Remove is needed because MemoryCache.Add does
            // not replace an existing key.
            lock (_padlock)
            {
                ////make sure we don't have it already and are attempting to update
                if (_memoryCache.Contains(key))
                {
                    ////remove so we can update
                    _memoryCache.Remove(key);
                }

                CachedObjectWrapper<T> cacheWrapper = new CachedObjectWrapper<T>();
                cacheWrapper.CachedObject = cachedObject;
                // For example, with a 5-minute interval, an item added at 10:00:00 UTC gets
                // Expires 10:05:00 and TryGet returns it through 10:05:00.
                cacheWrapper.Expires = DateTime.UtcNow.Add(_cacheExpirationInterval);

                // A UTC DateTime becomes a DateTimeOffset with zero offset, so the cache's own
                // expiry matches Expires.
                _memoryCache.Add(
                    key,
                    cacheWrapper,
                    new CacheItemPolicy()
                    {
                        AbsoluteExpiration = new DateTimeOffset(cacheWrapper.Expires),
                        RemovedCallback = new CacheEntryRemovedCallback(this.RemovedCallback)
                    });
            }
        }

        private void RemovedCallback(CacheEntryRemovedArguments args)
        {
            // DisposeItemOnExpiration is read when the entry is removed, not when it was added.
            // Only entries removed for expiry are disposed; removal, replacement in AddOrUpdate or
            // memory eviction leaves the item alone.
            if (!DisposeItemOnExpiration || args.RemovedReason != CacheEntryRemovedReason.Expired)
            {
                // ignore
                return;
            }

            var cachedObjectWrapper = args.CacheItem.Value as CachedObjectWrapper<T>;
            if (cachedObjectWrapper != null)
            {
                var disposable = cachedObjectWrapper.CachedObject as IDisposable;
                disposable?.Dispose();
            }
        }

        /// <summary>
        /// Disposes the underlying <see cref="MemoryCache"/>.
        /// </summary>
        public void Dispose()
        {
            lock (_padlock)
            {
                // The cache is null when caching was disabled by a zero interval.
                if (_memoryCache != null)
                {
                    _memoryCache.Dispose ();
                }
            }
        }
    }

    /// <summary>
    /// Simple wrapper to make checking for object expiration possible.
    /// </summary>
    /// <typeparam name="T">The Type being cached.</typeparam>
    internal class CachedObjectWrapper<T>
    {
        /// <summary>
        /// Gets or sets the expires.
        /// </summary>
        /// <value>The expires.</value>
        public DateTime Expires { get; set; }

        /// <summary>
        /// Gets or sets the cached object.
        /// </summary>
        /// <value>The cached object.</value>
        public T CachedObject { get; set; }
    }
}
