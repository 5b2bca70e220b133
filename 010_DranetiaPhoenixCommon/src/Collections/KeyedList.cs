/*
 * Provides factory and extension helpers over keyed lists. The Create overloads and ToKeyedList
 * build concrete KeyedList instances. Except filters one list against another by key. The
 * LoadAsync and ReloadAsync methods hand list loading to UIContext.ExecuteAsync. The SelectByKey
 * overloads look up each key and drop the ones that are not found.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Threading;

namespace Dranetia.Phoenix.Common.Collections
{
	public static class KeyedList
	{
		public static IKeyedList<TKey, T> Create<TKey, T>(System.Func<T, TKey> keySelector)
		{
			return new KeyedList<TKey, T>(keySelector);
		}

		public static IKeyedList<TKey, T> Create<TKey, T>(System.Func<T, TKey> keySelector, IEnumerable<T> items)
		{
			return new KeyedList<TKey, T>(keySelector, items);
		}

		public static IKeyedList<TKey, T> Create<TKey, T>(System.Func<T, TKey> keySelector, IDictionary<TKey, T> keyMap)
		{
			return new KeyedList<TKey, T>(keySelector, keyMap);
		}

		public static IKeyedList<TKey, T> Empty<TKey, T>()
		{
			return new KeyedList<TKey, T>(item => default(TKey));
		}

		public static IKeyedList<TKey, T> Except<TKey, T>(this IKeyedList<TKey, T> keyedList, IKeyedList<TKey, T> other)
		{
			// Both casts throw InvalidCastException when either argument is an IKeyedList that is
			// not a KeyedList.
			return Except((KeyedList<TKey, T>)keyedList, (KeyedList<TKey, T>)other);
		}

		public static IKeyedList<TKey, T> Except<TKey, T>(this KeyedList<TKey, T> keyedList, KeyedList<TKey, T> other)
		{
			// Matching is by key, since KeyedList.Contains checks the key map, so an item is
			// dropped whenever other holds any item with the same key. The result reuses the
			// selector but gets the default key comparer.
			return keyedList.Where(item => !other.Contains(item))
										 .ToKeyedList(keyedList.KeySelector);
		}

		public static T Find<T>(this INameKeyedList<T> keyedList, object value)
		{
			return keyedList.Find(NameKey.ToName(value));
		}

		public static void LoadAsync<TList, T>(this TList keyedList, IEnumerable<T> items, System.Action<TList> loaded)
				where TList : ILoadable<T>
		{
			UIContext.ExecuteAsync(keyedList, list => list.Load(items), loaded);
		}

		public static void LoadAsync<TList, T>(this TList keyedList, IEnumerable<T> items) where TList : ILoadable<T>
		{
			UIContext.ExecuteAsync(keyedList, list => list.Load(items));
		}

		public static void ReloadAsync<TList, T>(this TList keyedList, System.Func<IEnumerable<T>> itemSource, System.Action loaded) where TList : ILoadable<T>
		{
			// itemSource is called only when the delegate runs, so items are fetched at execution
			// time, not at this call; loaded ignores the list argument.
			UIContext.ExecuteAsync(keyedList, list => list.Reload(itemSource()), list => loaded());
		}

		public static IEnumerable<T> SelectByKey<TKey, T>(this IKeyedList<TKey, T> keyedList, IEnumerable<TKey> keys)
		{
			// Find yields default(T) for null or missing keys and WhereNotNull drops those. For
			// example, keys [a, x, a] with x absent give [itemA, itemA], in key order.
			return keys.Select(keyedList.Find)
								 .WhereNotNull();
		}

		public static IEnumerable<T> SelectByKey<TKey, T>(this IKeyedList<TKey, T> keyedList, params TKey[] keys)
		{
			return keys.Select(keyedList.Find)
																			.WhereNotNull();
		}

		public static IEnumerable<T> SelectByKey<T>(this INameKeyedList<T> keyedList, params string[] keys)
		{
			// AsEnumerable selects the IEnumerable<string> overload rather than this params
			// overload calling itself.
			return keyedList.SelectByKey(keys.AsEnumerable());
		}

		public static IEnumerable<T> SelectByKey<T>(this INameKeyedList<T> keyedList, IEnumerable<string> keys)
		{
			return keys.Select(keyedList.Find)
								 .WhereNotNull();
		}

		/// <summary>
		/// comparer decides key equality in the new list; null uses the default comparer for TKey.
		/// </summary>
		public static KeyedList<TKey, T> ToKeyedList<TKey, T>(this IEnumerable<T> source, System.Func<T, TKey> keySelector, IEqualityComparer<TKey> comparer = null)
		{
			var list = new KeyedList<TKey, T>(keySelector, comparer);
			// The list is built first and then loaded, so the chosen comparer is already in place
			// before any key is added.
			list.Load(source);
			return list;
		}
	}
}
