/*
 * A keyed list whose key is each item's Name, together with static factory helpers. The overloads
 * that take a comparer hand it to the base class for key comparison. Sort orders items by name,
 * ignoring case.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Phoenix.Common.Collections
{
	public static class NameKeyedList
	{
		public static NameKeyedList<T> Create<T>(IEnumerable<T> items) where T : INameKey
		{
			return new NameKeyedList<T>(items);
		}

		public static NameKeyedList<T> Create<T>() where T : INameKey
		{
			return new NameKeyedList<T>();
		}

		/// <summary>
		/// Builds a new list on every call, unlike the shared ObservableList.Empty.
		/// </summary>
		public static NameKeyedList<T> Empty<T>() where T : INameKey
		{
			return NameKeyedList.Create<T>(Enumerable.Empty<T>());
		}
	}

	public class NameKeyedList<T> : KeyedList<string, T>, INameKeyedList<T> where T : INameKey
	{
		public NameKeyedList()
				: base(item => item.Name)
		{
		}

		public NameKeyedList(IEnumerable<T> items)
				: base(item => item.Name, items)
		{
		}

		/// <summary>
		/// AsEnumerable selects the IEnumerable overload; passing the array directly would resolve
		/// back to this constructor.
		/// </summary>
		public NameKeyedList(params T[] items)
				: this(items.AsEnumerable())
		{
		}

		public NameKeyedList(IEnumerable<T> items, IEqualityComparer<string> equalityComparer)
				: base(item => item.Name, equalityComparer)
		{
			// The base overload here takes only a comparer, so items are loaded after
			// construction.
			Load(items);
		}

		protected internal NameKeyedList(IDictionary<string, T> keyMap = null)
				: base(item => item.Name, keyMap)
		{
		}

		public NameKeyedList(IEqualityComparer<string> comparer)
				: base(item => item.Name, comparer)
		{
		}

		public override void Sort()
		{
			Sort(NameKey.ComparerIgnoreCase<T>());
		}
	}
}
