/*
 * A keyed list whose string key comes from a caller-supplied delegate, so T need not implement
 * INameKey. Its constructor is protected internal, so callers build it through Create or
 * ToNameKeyedList.
 */
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
	public static class NameSourceKeyedList
	{
		public static INameKeyedList<T> Create<T>(System.Func<T, string> nameSource, IDictionary<string, T> keyMap = null)
		{
			return new NameSourceKeyedList<T>(nameSource, keyMap);	
		}

		public static INameKeyedList<T> ToNameKeyedList<T>(this IEnumerable<T> items, System.Func<T, string> nameSource)
		{
			var list = Create<T>(nameSource);
			list.Load(items);
			return list;
		}
	}

	public class NameSourceKeyedList<T> : KeyedList<string, T>, INameKeyedList<T>
	{
		protected internal NameSourceKeyedList(System.Func<T, string> keySelector, IDictionary<string, T> keyMap = null)
			: base(keySelector, keyMap)
		{
		}

		/// <summary>
		/// An item that implements INameKey uses its own Name, and the key selector is ignored for
		/// it.
		/// </summary>
		public string NameKey(T item)
		{
			return (item is INameKey) ? ((INameKey)item).Name : KeySelector(item);
		}
	}
}
