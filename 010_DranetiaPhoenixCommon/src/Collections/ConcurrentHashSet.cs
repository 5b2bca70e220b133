/*
 * A set built on a ConcurrentDictionary whose keys are the members and whose byte values are
 * ignored, so adds, removes and lookups inherit its thread safety. Enumeration walks the live
 * dictionary's keys without blocking writers, and it may or may not see changes made during the
 * loop.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    public class ConcurrentHashSet<T> : IEnumerable<T>
    {
        private readonly ConcurrentDictionary<T, byte> _data = new ConcurrentDictionary<T, byte>();

        public int Count => _data.Count;

        internal bool TryRemove(T item)
        {
            byte dummy;
            return _data.TryRemove(item, out dummy);
        }

        internal bool TryAdd(T item)
        {
            return _data.TryAdd(item, 0);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            foreach (var pair in _data)
                yield return pair.Key;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<T>) this).GetEnumerator();
        }

        internal void Clear()
        {
            _data.Clear();
        }

        internal bool Contains(T item)
        {
            return _data.ContainsKey(item);
        }
    }
}
