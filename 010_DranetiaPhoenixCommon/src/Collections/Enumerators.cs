using System;
using System.Collections;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Diagnostics;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Utility extensions for managing enumerators
    /// </summary>
    public static class Enumerators
    {
        /// <summary>
        /// Create an enumerable a range within a list starting with the specified index
        /// </summary>
        /// <returns>The new enumerable</returns>
        /// <exception cref="Dranetia.Phoenix.Common.Diagnostics.VerifyException">
        /// <para>When the "non-null" parameters are null (list).</para>
        /// <para>When the parameters are not in proper ranges (first, count).</para>
        /// </exception>
        /// <param name="list">The list to get the enumerable for</param>
        /// <param name="first">The first item in the range</param>
        /// <param name="count">The number of items in the range, null indicates the range is Count - first</param>
        public static IEnumerable<Tuple<object, int>> RangeEnumerable(this IList list, int first, int? count = null)
        {
            // A null count becomes list.Count - first, so the range runs to the end of the list.
            return RangeEnumerable<object>(index => list[index], first, count ?? Math.Max(0, list.Count - first));
        }

        /// <summary>
        /// Create an enumerable a range within a list starting with the specified index
        /// </summary>
        /// <returns>The new enumerable</returns>
        /// <exception cref="Dranetia.Phoenix.Common.Diagnostics.VerifyException">
        /// <para>When the "non-null" parameters are null (list).</para>
        /// <para>When the parameters are not in proper ranges (first, count).</para>
        /// </exception>
        /// <param name="list">The list to get the enumerable for</param>
        /// <param name="first">The first item in the range</param>
        /// <param name="count">The number of items in the range, null indicates the range is Count - first</param>
        public static IEnumerable<Tuple<T, int>> RangeEnumerable<T>(this IList<T> list, int first, int? count = null)
        {
            // A null count becomes list.Count - first, the same as the non-generic overload.
            return RangeEnumerable(index => list[index], first, count ?? Math.Max(0, list.Count - first));
        }

        /// <summary>
        /// Create an enumerable over an unbounded range of items.  The enumerable will only terminate
        /// when the list reaches its end or the end condition is fulfilled.
        /// </summary>
        /// <returns>The new enumerable</returns>
        /// <exception cref="Dranetia.Phoenix.Common.Diagnostics.VerifyException">
        /// <para>When the "non-null" parameters are null (list, first).</para>
        /// <para>When the parameters are not in proper ranges (first, count).</para>
        /// </exception>
        /// <param name="list">The list to get the enumerable for</param>
        /// <param name="first">The first item in the range</param>
        /// <param name="last">The item to stop at (inclusive)</param>
        public static IEnumerable<Tuple<object, int>> RangeEnumerable(this IList list, object first, object last)
        {
            // IndexOf gives -1 when first is not in the list, and the range check on the first
            // index then rejects it.
            int firstIndex = list.IndexOf(first);
            return RangeEnumerable(index => list[index], firstIndex, last);
        }

        /// <summary>
        /// Create an enumerable over an unbounded range of items.  The enumerable will only terminate
        /// when the list reaches its end or the end condition is fulfilled.
        /// </summary>
        /// <returns>The new enumerable</returns>
        /// <exception cref="Dranetia.Phoenix.Common.Diagnostics.VerifyException">
        /// <para>When the "non-null" parameters are null (list, first).</para>
        /// <para>When the parameters are not in proper ranges (first, count).</para>
        /// </exception>
        /// <param name="list">The list to get the enumerable for</param>
        /// <param name="first">The first item in the range</param>
        /// <param name="last">The item to stop at (inclusive)</param>
        public static IEnumerable<Tuple<T, int>> RangeEnumerable<T>(this IList<T> list, T first, T last)
        {
            // IndexOf gives -1 when first is not found, so an absent start item fails the range
            // check on the first index.
            int firstIndex = list.IndexOf(first);
            return RangeEnumerable(index => list[index], firstIndex, last);
        }

        /// <summary>
        /// Create an enumerable over an unbounded range of items.  The enumerable will only terminate
        /// when the list reaches its end or the end condition is fulfilled.
        /// </summary>
        /// <typeparam name="T">Type of object to enumerable</typeparam>
        /// <returns>The new enumerable</returns>
        /// <exception cref="Dranetia.Phoenix.Common.Diagnostics.VerifyException">
        /// <para>When the "non-null" parameters are null (accessor, last).</para>
        /// <para>When the parameters are not in proper ranges (first).</para>
        /// </exception>
        /// <param name="accessor">Function to access items based on their index</param>
        /// <param name="first">The index of the first item in the range to enumerable</param>
        /// <param name="last">The item to stop at (inclusive)</param>
        public static IEnumerable<Tuple<T, int>> RangeEnumerable<T>(Func<int, T> accessor, int first, T last)
        {
            // The stop item is matched by reference, not by Equals, so an equal but distinct
            // object never ends the walk.
            return new UnboundRangeEnumerable<T>(accessor, first, last);
        }

        /// <summary>
        /// Create an enumerable over a bounded/indexed range of items.  This enumerator will only
        /// enumerate up to the <paramref name="count"/> of items.
        /// </summary>
        /// <typeparam name="T">Type of object to enumerable</typeparam>
        /// <returns>The new enumerable</returns>
        /// <exception cref="Dranetia.Phoenix.Common.Diagnostics.VerifyException">
        /// <para>When the "non-null" parameters are null (accessor).</para>
        /// <para>When the parameters are not in proper ranges (first, count).</para>
        /// </exception>
        /// <param name="accessor">Function to access items based on their index</param>
        /// <param name="first">The index of the first item to enumerate</param>
        /// <param name="count">The number of items to enumerate</param>
        public static IEnumerable<Tuple<T, int>> RangeEnumerable<T>(Func<int, T> accessor, int first, int count)
        {
            return new IndexedRangeEnumerable<T>(accessor, first, count);
        }

        /// <summary>
        /// Checks the arguments once, in the constructor, and builds a fresh enumerator per enumeration.
        /// </summary>
        internal class IndexedRangeEnumerable<T> : IEnumerable<Tuple<T, int>>
        {
            private readonly IEnumerator<Tuple<T, int>> _enumerator;
            private readonly Func<int, T> _accessor;
            private readonly int _first;
            private readonly int _count;

            internal IndexedRangeEnumerable(Func<int, T> accessor, int first, int count)
            {
                _enumerator = new IndexedRangeEnumerator<T>(accessor, first, count);
                _accessor = accessor;
                _first = first;
                _count = count;
            }

            /// <summary>
            /// Every call returns a new enumerator instance, so separate foreach loops each start
            /// fresh.
            /// </summary>
            public IEnumerator<Tuple<T, int>> GetEnumerator() => new IndexedRangeEnumerator<T>(_accessor, _first, _count);

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        internal class IndexedRangeEnumerator<T> : IEnumerator<Tuple<T, int>>
        {
            internal Func<int, T> Accessor;
            private readonly int _count;
            private readonly int _first;
            internal int CurrentIndex = -1;

            internal IndexedRangeEnumerator(Func<int, T> accessor, int first, int count)
            {
                Verify.NotNull(accessor, nameof(accessor));
                // Both checks run before any state is stored, so a rejected argument leaves no
                // half-built enumerator.
                Verify.InRange(first, first >= 0, nameof(first));
                Verify.InRange(count, count >= 0, nameof(count));

                Accessor = accessor;

                _first = first;
                _count = count;

                // Reset puts the index one before first, so the first MoveNext lands exactly on
                // first.
                Reset();
            }

            /// <summary>
            /// The item is read through the accessor on each access to Current rather than cached,
            /// so a list change between reads is visible.
            /// </summary>
            public Tuple<T, int> Current => Tuple.Create(Accessor(CurrentIndex), CurrentIndex);

            public void Dispose()
            {
                Accessor = null;
                // After Dispose the accessor is cleared, so reading Current throws instead of
                // returning stale data.
                CurrentIndex = -2;
            }

            public bool MoveNext()
            {
                CurrentIndex++;
                return CurrentIndex < _first + _count;
            }

            /// <summary>
            /// Calling Reset again starts the walk over from first, one slot before it.
            /// </summary>
            public void Reset() => CurrentIndex = _first - 1;

            object IEnumerator.Current => Current;
        }

        internal class UnboundRangeEnumerable<T> : IEnumerable<Tuple<T, int>>
        {
            private readonly IEnumerator<Tuple<T, int>> _enumerator;
            private readonly Func<int, T> _accessor;
            private readonly int _first;
            private readonly T _last;

            internal UnboundRangeEnumerable(Func<int, T> accessor, int first, T last)
            {
                _enumerator = new UnboundRangeEnumerator<T>(accessor, first, last);
                _accessor = accessor;
                _first = first;
                _last = last;
            }

            public IEnumerator<Tuple<T, int>> GetEnumerator() => new UnboundRangeEnumerator<T>(_accessor, _first, _last);

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        /// <summary>
        /// Yields items from the first index onward until it yields the item reference-equal to the
        /// stop item, which is still returned, or until the list ends.
        /// </summary>
        internal class UnboundRangeEnumerator<T> : IEnumerator<Tuple<T, int>>
        {
            private readonly int _firstIndex;
            private readonly T _last;

            protected bool _canMoveNext = true;
            protected int _currentIndex = -1;

            internal UnboundRangeEnumerator(Func<int, T> accessor, int firstIndex, T last)
            {
                Verify.NotNull(accessor, nameof(accessor));
                // Reported as "first" so the error names the public parameter rather than this
                // constructor's one.
                Verify.InRange(firstIndex, firstIndex >= 0, "first");
                // A null stop item is rejected, so the end test always has a real reference to
                // compare against.
                Verify.NotNull(last, nameof(last));

                _firstIndex = firstIndex;
                _last = last;

                Accessor = accessor;

                Reset();
            }

            public Tuple<T, int> Current
            {
                get;
                private set;
            }

            public void Dispose()
            {
                Accessor = null;
                _currentIndex = -2;
            }

            public bool MoveNext()
            {
                bool canMove = _canMoveNext;
                if (!canMove)
                {
                    return false;
                }

                _currentIndex++;
                T item;
                try
                {
                    item = Accessor(_currentIndex);
                }
                catch (Exception e) when (e is ArgumentOutOfRangeException || e is IndexOutOfRangeException)
                {
                    // The index is past the end of the list, so the walk ends there.
                    _canMoveNext = false;
                    return false;
                }
                // Current is cached here, unlike the indexed enumerator, so later reads need no
                // accessor call.
                Current = Tuple.Create(item, _currentIndex);

                // The stop item is returned by this call; only the next call reports the end. For
                // items A, B, C with stop B, the walk yields A, then B, then ends.
                _canMoveNext = _canMoveNext && !ReferenceEquals(Current.Item1, _last);
                return true;
            }

            public void Reset()
            {
                // Clearing the stop flag lets a reset walk run again after it has reached the stop
                // item.
                _canMoveNext = true;
                _currentIndex = _firstIndex - 1;
            }

            internal Func<int, T> Accessor
            {
                get;
                private set;
            }

            object IEnumerator.Current => Current;
        }
    }
}
