using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// This extensions class provides a set of useful extensions methods for collections.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// The first item of the untyped sequence that is a T, or the given default.
        /// </summary>
        public static T FirstOrDefault<T>(this IEnumerable source, T defaultValue)
        {
            foreach (var item in source)
            {
                if (item is T match)
                {
                    return match;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Adds the given item to the top of the list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="item"></param>
        public static void AddHead<T>(this IList<T> list, T item)
        {
            // With an ObservableSortedKeyedList this throws, because that collection does not
            // support Insert.
            list.Insert(0, item);
        }

        /// <summary>
        /// Pushes the given item to the top of the list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="item"></param>
        public static void Push<T>(this IList<T> list, T item)
        {
            list.Insert(0, item);
        }


        /// <summary>
        /// This extension method queues the items in the input to the queue.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queue"></param>
        /// <param name="items"></param>
        public static void EnqueueRange<T>(this Queue<T> queue, IEnumerable<T> items)
        {
            // A null items sequence enqueues nothing, since ForEach treats null as empty.
            items.ForEach(queue.Enqueue);
        }

        /// <summary>
        /// Determines whether the collection is in range starting from 0 index to max index or not.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool IsValidIndex<T>(this ICollection<T> collection, int index)
        {
            return (index >= 0 && index < collection.Count);
        }

        /// <summary>
        /// This extension method dequeues all contents in the input queue.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queue"></param>
        /// <returns></returns>
        public static IEnumerable<T> DequeueAll<T>(this Queue<T> queue)
        {
            // The method is lazy: nothing is dequeued until the result is enumerated, and stopping
            // early leaves the remaining items in the queue.
            while (queue.Count > 0)
            {
                yield return queue.Dequeue();
            }
        }

        /// <summary>
        /// Adds a range of elements into the collection.
        /// </summary>
        /// <typeparam name="T">A type that is sub-classed from IEnumerable</typeparam>
        /// <param name="collection">The collection on which we extend the method</param>
        /// <param name="items">The list of items to be added to the collection</param>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            items.ForEach(collection.Add);
        }

        /// <summary>
        /// Tries to find the given <paramref name="key"/> in the <paramref name="map"/>; if found, then removes it and returns its
        /// contents. If not found, will dafault contents.
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="map"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static TValue FindAndRemove<TKey, TValue>(this IDictionary<TKey, TValue> map, TKey key)
        {
            TValue value;
            // When the key is missing, value stays default(TValue) as set by TryGetValue.
            if (map.TryGetValue(key, out value)) { map.Remove(key); }
            return value;
        }

        /// <summary>
        /// This method finds the element associated with the key passed,
        /// matches the type to the T of the collection and returns that element.
        /// </summary>
        /// <typeparam name="TKey">Generic type parameter.</typeparam>
        /// <typeparam name="TValue">Generic type parameter.</typeparam>
        /// <param name="dictionary">Dictionary to find value from.</param>
        /// <param name="key">Key</param>
        /// <param name="valueFactory">A factory method that vends the value if it was not already in the dictionary.</param>
        /// <returns>Value that is matching the T</returns>
        public static TValue FindOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key,
            Func<TKey, TValue> valueFactory)
        {
            TValue value;
            if (dictionary.TryGetValue(key, out value))
                return value;

            value = valueFactory(key);
            // Add would throw on a duplicate key, but TryGetValue has already ruled one out,
            // barring a concurrent writer.
            dictionary.Add(key, value);
            return value;
        }

        /// <summary>
        /// An extension method for IDictionary to assist with finding and possibly casting an object
        /// in a dictioanry.
        /// </summary>
        /// <typeparam name="TKey">The key type of the dictionary</typeparam>
        /// <typeparam name="TValue">The value of the dictionary</typeparam>
        /// <param name="dictionary">The dictionary being worked on.</param>
        /// <param name="key">The key used to lookup the dictionary.</param>
        /// <param name="defaultValue">Optional value if errors occur</param>
        /// <returns>The value located within the dictionary, the default value if it is not located.</returns>
        public static TValue Find<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
        {
            // If the argument is null or it is not in the dictionary, just return the default value.
            if (key == null)
            {
                // This check comes first because TryGetValue on a Dictionary throws on a null key.
                return defaultValue;
            }
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Enumerates the given items and invokes the given <paramref name="action"/> on all items.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // A null source is treated as empty rather than throwing.
            source = source ?? Enumerable.Empty<T>();
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Passes over all <paramref name="source"/> items ones and passes each one of them 
        /// to the given <paramref name="action"/> along with the supplementary <paramref name="arg"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T, TArg>(this IEnumerable<T> source, Action<T, TArg> action, TArg arg)
        {
            // Unlike the other overloads, a null source throws here.
            foreach (var item in source)
            {
                action(item, arg);
            }
        }

        /// <summary>
        /// This extension method loops through the input items and invokes the action on these items.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this IEnumerable<T> source, Action<int, T> action)
        {
            var ix = 0;
            source = source ?? Enumerable.Empty<T>();
            foreach (var item in source)
            {
                action(ix++, item);
            }
        }

        /// <summary>
        /// Invokes the given <paramref name="action"/> on the input <paramref name="tuples"/>.
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="tuples"></param>
        /// <param name="action"></param>
        public static void ForEach<TKey, TValue>(this IEnumerable<Tuple<TKey, TValue>> tuples, Action<TKey, TValue> action)
        {
            // A null tuples sequence is treated as empty by the single-argument ForEach.
            tuples.ForEach(kv => action(kv.Item1, kv.Item2));
        }

        /// <summary>
        /// Determines whether the given item exists in the collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static bool In<T>(this T item, params T[] items)
        {
            return item.In(items.AsEnumerable());
        }

        /// <summary>
        /// Determines whether the given item exists in the sequence. If the sequence is a set,
        /// invokes the native set. Linq "contains" otherwise.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static bool In<T>(this T item, IEnumerable<T> items)
        {
            // A set uses its own comparer and lookup; other sequences fall back to
            // Enumerable.Contains with the default comparer.
            var set = items as ISet<T>;
            if (set == null)
                return items.Contains(item);

            return set.Contains(item);
        }

        /// <summary>
        /// Returns the index of the given item if found; -1 (or the param defaultIndex if provided) otherwise.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="item"></param>
        /// <param name="defaultIndex"></param>
        /// <returns></returns>
        public static int IndexOf<T>(this IEnumerable<T> source, T item, int defaultIndex = -1)
        {
            return source.IndexOf(n => EqualityComparer<T>.Default.Equals(item, n), defaultIndex);
        }

        /// <summary>
        /// Returns the index of the first item that matches the given predicate if found; -1 (or the param defaultIndex if provided) otherwise.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="predicate"></param>
        /// <param name="defaultIndex"></param>
        /// <returns></returns>
        public static int IndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate, int defaultIndex = -1)
        {
            // Pairing items with their indexes lets FirstOrDefault return null on no match; a bare
            // int index would be indistinguishable from 0.
            var match = source.Select((item, index) => Tuple.Create(item, index))            //Make Tuple<Item, Index>
                              .FirstOrDefault(tp => predicate(tp.Item1));  //Select First match

            // Example: for the sequence a, b, c and item c this gives 2; for a missing item it
            // gives defaultIndex.
            return match == null ? defaultIndex : match.Item2;
        }

        /// <summary>
        /// Reload the given collection with the items supplied by dropping the current ones.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <param name="items"></param>
        public static void Reload<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            collection.Clear();
            // A null items sequence leaves the collection empty.
            collection.AddRange(items);
        }

        /// <summary>
        /// Swaps the items at the given indexes in the list such that the item at the
        /// <paramref name="indexA"/> moves to the index of <paramref name="indexB"/>
        /// and vice-versa.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="indexA"></param>
        /// <param name="indexB"></param>
        public static void Swap<T>(this IList<T> list, int indexA, int indexB)
        {
            var itemA = list[indexA];

            // itemA is saved first because the next line overwrites it; equal indexes leave the
            // list unchanged.
            list[indexA] = list[indexB];
            list[indexB] = itemA;
        }

        /// <summary>
        /// Returns a sequence containing only the given item if not null; an empty
        /// sequence otherwise.
        /// </summary>
        public static IEnumerable<T> ToEnumerable<T>(this T item)
        {
            // For value types item is never null, so the result always holds one element.
            return item == null ? Enumerable.Empty<T>() : new[] {item};
        }

        /// <summary>
        /// Converts an <see cref="IEnumerable{T}"/> to an <see cref="ObservableCollection{T}"/>.
        /// </summary>
        /// <typeparam name="T">Generic type parameter.</typeparam>
        /// <param name="enumerableCollection">The current <see cref="IEnumerable{T}"/> to convert to an <see cref="ObservableCollection{T}"/>.</param>
        /// <returns>The current IEnumerable collection as an ObservableCollection.</returns>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerableCollection)
        {
            // A null input yields an empty collection.
            return new ObservableCollection<T>(enumerableCollection ?? Enumerable.Empty<T>());
        }

        /// <summary>
        /// Returns a set containing the contents of the current sequence using the <see cref="EqualityComparer{T}.Default"/> equality comparer.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static HashSet<T> ToSet<T>(this IEnumerable<T> source)
        {
            // An existing HashSet is returned as is, not copied, whatever comparer it was built
            // with.
            return source as HashSet<T> ?? new HashSet<T>(source);
        }

        /// <summary>
        /// Returns a set containing the contents of the current sequence using the provided equality comparer.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="equalityComparer"></param>
        /// <returns></returns>
        public static HashSet<T> ToSet<T>(this IEnumerable<T> source, IEqualityComparer<T> equalityComparer)
        {
            // When the source is already a HashSet with the same comparer, that set is returned
            // uncopied.
            var set = source as HashSet<T>;
            return set != null && Equals(set.Comparer, equalityComparer ?? EqualityComparer<T>.Default)
                ? set
                : new HashSet<T>(source, equalityComparer);
        }

        /// <summary>
        /// Returns a sorted set containing the contents of the current sequence using the <see cref="Comparer{T}.Default"/> comparer.
        /// </summary>
        /// <returns></returns>
        public static SortedSet<T> ToSortedSet<T>(this IEnumerable<T> source)
        {
            // An existing SortedSet is returned as is, not copied.
            return source as SortedSet<T> ?? new SortedSet<T>(source);
        }

        /// <summary>
        /// Returns a sorted set comprised of the contents of the current sequence using the provided comparer.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        public static SortedSet<T> ToSortedSet<T>(this IEnumerable<T> source, IComparer<T> comparer)
        {
            return new SortedSet<T>(source, comparer);
        }

        /// <summary>
        /// Attempts to add the given key/value combination to the current dictionary if the key is not contained within
        /// the dictionary. Returns true if added; false otherwise.
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dictionary"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            // Null keys are refused up front because Dictionary.Add throws on them.
            if (key == null) { return false; }

            if (dictionary.ContainsKey(key)) { return false; }

            dictionary.Add(key, value);
            return true;
        }

        /// <summary>
        /// Extension method over an instance (<paramref name="source"/>) of type <typeparamref name="TSource"/>.
        /// 
        /// If the given <paramref name="source"/> is null, the given <paramref name="defaultValue"/> is returned.
        /// Otherwise, the given <paramref name="accessor"/> is used to return a value from the given 
        /// <paramref name="source"/> of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="accessor"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static T ValueOrDefault<TSource, T>(this TSource source, Func<TSource, T> accessor, T defaultValue = default(T))
        {
            return source.IsNotNull() ? accessor(source) : defaultValue;
        }

        /// <summary>
        /// Filters out the <c>null</c> items in the input sequence.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source)
        {
            // Equals(null, item) boxes value types, which are never null, so they always pass.
            return source.Where(item => !Equals(null, item));
        }

        /// <summary>
        /// The items as text, joined by <paramref name="delimiter"/>.
        /// </summary>
        public static string ToDelimitedString<T>(this IEnumerable<T> source, string delimiter)
        {
            return string.Join(delimiter, source);
        }

        /// <summary>
        /// Splits the items into consecutive batches of at most <paramref name="size"/> items.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> source, int size)
        {
            var batch = new List<T>(size);
            foreach (var item in source)
            {
                batch.Add(item);
                if (batch.Count == size)
                {
                    yield return batch;
                    batch = new List<T>(size);
                }
            }
            if (batch.Count > 0)
                yield return batch;
        }

        /// <summary>
        /// True when the two lists, each ordered by <paramref name="keySelector"/>, do not hold
        /// equal items in the same order (so the stored order itself does not count).
        /// </summary>
        public static bool IsDifferentOrderBy<T, TKey>(this IList<T> list, IList<T> other, Func<T, TKey> keySelector)
        {
            if (ReferenceEquals(list, other))
                return false;
            if (list == null || other == null || list.Count != other.Count)
                return true;

            return !list.OrderBy(keySelector).SequenceEqual(other.OrderBy(keySelector));
        }

        /// <summary>
        /// Returns true if the given <paramref name="value"/> is not null; false otherwise.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsNotNull(this object value)
        {
            return value != null;
        }
    }
}
