/*
 * Maps each key to a set of items, creating the set on the first add and dropping it when a remove
 * leaves it empty. Add and Remove share one lock, so a set cannot be dropped between being fetched
 * and written to.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    public class ConcurrentLookup<Key, T>
    {
        private readonly ConcurrentDictionary<Key, ConcurrentHashSet<T>> _internalDictionary
            = new ConcurrentDictionary<Key, ConcurrentHashSet<T>>();

        public void Add(Key key, T item)
        {
            lock (_internalDictionary)
            {
                // The new set argument is built on every call and discarded by GetOrAdd when the
                // key exists. Adding an item already present has no effect.
                _internalDictionary.GetOrAdd(key, new ConcurrentHashSet<T>()).TryAdd(item);
            }
        }

        public void Remove(Key key, T item)
        {
            ConcurrentHashSet<T> foundSet;

            lock (_internalDictionary)
            {
                if (_internalDictionary.TryGetValue(key, out foundSet))
                {
                    foundSet.TryRemove(item);
                    if (foundSet.Count <= 0)
                    {
                        ConcurrentHashSet<T> deadSet;
                        _internalDictionary.TryRemove(key, out deadSet);
                    }
                }
            }
        }

        public IEnumerable<T> Find(Key key)
        {
            ConcurrentHashSet<T> foundSet;

            // Runs lazily: the lookup happens when enumeration starts, and an unknown key yields
            // nothing.
            if (_internalDictionary.TryGetValue(key, out foundSet))
                foreach (var foundItem in foundSet)
                    yield return foundItem;
        }
    }
}
