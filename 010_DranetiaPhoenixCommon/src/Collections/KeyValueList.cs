/*
 * Keeps key/value pairs in a plain list, so their order is kept and the same key can appear more
 * than once. MergeMany collapses several pair sequences into a dictionary, so the last value seen
 * for a key wins. MatchList builds on this list by storing predicate/result pairs, added through
 * Case or If. Match tests those predicates in the order they were added and returns the result of
 * the first one that accepts the input, or a default result. Result runs that lookup against a
 * value captured at construction.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Collections
{
	public static class KeyValueList
	{
		/// <summary>
		/// Pairs are written into the dictionary in flattened order, so a later key overwrites an
		/// earlier one: [(a,1)] and [(a,2),(b,3)] yield a=2 and b=3. A null key throws from the
		/// dictionary indexer.
		/// </summary>
		public static IEnumerable<KeyValuePair<TKey, TValue>> MergeMany<TKey, TValue>(this IEnumerable<IEnumerable<KeyValuePair<TKey, TValue>>> lists)
		{
			var map = new Dictionary<TKey, TValue>();
			foreach (var item in lists.SelectMany(kv => kv))
				map[item.Key] = item.Value;
			return map.AsEnumerable();
		}

		public static KeyValueList<TKey, TValue> ToKeyValueList<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> collection)
		{
			return new KeyValueList<TKey, TValue>(collection);
		}

		public static KeyValueList<TKey, TValue> ToKeyValueList<TKey, TValue>(this IEnumerable<TValue> collection, System.Func<TValue, TKey> keySelector)
		{
			return new KeyValueList<TKey, TValue>(collection.Select(value => KeyValuePair.Create(keySelector(value), value)));
		}
	}

	public class KeyValueList<TKey, TValue> : List<KeyValuePair<TKey, TValue>>
	{
		public KeyValueList()
		{
		}

		public KeyValueList(IEnumerable<KeyValuePair<TKey, TValue>> collection)
				: base(collection)
		{
		}

		public void Add(TKey key, TValue value)
		{
			base.Add(KeyValuePair.Create(key, value));
		}
	}

	public class MatchList<TInput, TResult> : KeyValueList<System.Func<TInput, bool>, TResult>
	{
		public MatchList(TInput matchValue, TResult defaultResult = default(TResult))
		{
			MatchValue = matchValue;
			DefaultResult = defaultResult;
		}
		public MatchList()
				: this(default(TResult))
		{
		}

		/// <summary>
		/// MatchValue is left at default(TInput) here, so Result tests the predicates against that
		/// default.
		/// </summary>
		public MatchList(TResult defaultResult)
		{
			DefaultResult = defaultResult;
		}

		public MatchList<TInput, TResult> Case(System.Func<TInput, bool> match, TResult result)
		{
			Add(match, result);
			return this;
		}

		public TResult DefaultResult { get; private set; }

		public MatchList<TInput, TResult> Else(TResult result)
		{
			DefaultResult = result;
			return this;
		}

		public MatchList<TInput, TResult> If(System.Func<TInput, bool> match, TResult result)
		{
			return Case(match, result);
		}

		/// <summary>
		/// When the value is not a TInput, the predicates are skipped and DefaultResult is
		/// returned; for a reference-type TInput, null falls into this case.
		/// </summary>
		public TResult Match(object value)
		{
			return value is TInput ? Match((TInput)value) : DefaultResult;
		}

		public TResult Match(TInput item)
		{
			return Match(item, DefaultResult);
		}

		/// <summary>
		/// The first accepting predicate wins, and later ones are never run: with Case(x =&gt; x
		/// &gt; 0, "pos").Case(x =&gt; x &gt; 10, "big"), Match(20) gives "pos".
		/// </summary>
		public TResult Match(TInput item, TResult defaultValue)
		{
			foreach (var kv in this)
			{
				if (kv.Key(item))
					return kv.Value;
			}
			return defaultValue;
		}

		public TResult Result
		{
			get { return Match(MatchValue); }
		}

		protected readonly TInput MatchValue;
	}

	public class MatchList<TResult> : MatchList<object, TResult>
	{
		public MatchList(object matchValue, TResult defaultResult = default(TResult))
				: base(matchValue, defaultResult)
		{
		}

		public MatchList()
		{
		}

		public MatchList(TResult defaultResult)
				: base(defaultResult)
		{
		}
	}
}
