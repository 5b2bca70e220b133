/*
 * Extension methods that filter and join INameKey sequences by name. The filters are lazy Where
 * queries, so they run only when enumerated. Any name set a method needs is built eagerly when the
 * method is called. IsNamed and IsNotNamed fall back to OrdinalIgnoreCase, while the set-based
 * filters match names however their set compares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Collections
{
	public static class NameKeyEx
	{
		/// <summary>
		/// Used only when the caller passes no comparer.
		/// </summary>
		internal static readonly StringComparer DefaultStringComparer = StringComparer.OrdinalIgnoreCase;

		public static IEnumerable<T> ExceptNames<T>(this IEnumerable<T> nameKeys, params string[] names)
			where T : INameKey
		{
			var excludeNames = names.ToSet();
			// The set is built once at call time, and each item check is then a set lookup at
			// enumeration.
			return nameKeys.Where(nk => !excludeNames.Contains(nk.Name));
		}

		public static bool IsNamed<T>(this T nameKey, string name, StringComparer comparer = null)
				where T : INameKey
		{
			comparer = comparer ?? DefaultStringComparer;
			return comparer.Equals(nameKey.Name, name);
		}

		public static bool IsNotNamed<T>(this T nameKey, string name, StringComparer comparer = null)
				where T : INameKey
		{
			comparer = comparer ?? DefaultStringComparer;
			// The resolved comparer is passed along, so the negation uses the same rule as
			// IsNamed.
			return !nameKey.IsNamed(name, comparer);
		}

		public static IEnumerable<TResult> JoinByName<TOuter, TInner, TResult>(this IEnumerable<TOuter> sources, IEnumerable<TInner> targets, Func<TOuter, TInner, TResult> resultSelector, IEqualityComparer<string> comparer = null)
				where TOuter : INameKey
				where TInner : INameKey
		{
			// With a null comparer, Join uses default string equality, which is case-sensitive. A
			// name matching several items yields one result for each matching pair.
			return sources.Join(targets, s => s.Name, t => t.Name, resultSelector, comparer);
		}

		public static IEnumerable<TResult> JoinByName<TOuter, TInner, TResult>(this INameKeyedList<TOuter> keyedList, IEnumerable<TInner> nameKeys, Func<TOuter, TInner, TResult> resultSelector) where TInner : INameKey
		{
			// Find runs during enumeration, so the query reflects the list's contents at that
			// time. Inner items with no match are skipped, and results follow the order of
			// nameKeys.
			var query =
					from inner in nameKeys
					let outer = keyedList.Find(inner.Name)
					where outer != null
					select resultSelector(outer, inner);

			return query;
		}

		public static IEnumerable<T> Named<T>(this IEnumerable<T> nameKeys, params string[] names)
			where T : INameKey
		{
			return nameKeys.Where(nk => nk.Name.In(names));
		}

		public static IEnumerable<T> SelectByName<T>(this IEnumerable<T> nameKeys, params string[] names)
			where T : INameKey
		{
			var nameSet = names.ToSet();
			return nameKeys.Where(n => nameSet.Contains(n.Name));
		}

		public static IEnumerable<T> SelectByName<T>(this IEnumerable<T> nameKeys, IEnumerable<string> names) where T : INameKey
		{
			// A caller's existing set is used as is, with its own comparer and without copying, so
			// changes made to it before enumeration affect the result.
			ISet<string> nameSet = (names as ISet<string>) ?? names.ToSet();
			return nameKeys.Where(n => nameSet.Contains(n.Name));
		}
	}
}
