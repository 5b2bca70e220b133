/*
 * An observable keyed list whose key is each item's Name. Empty is one shared static instance. The
 * params constructor forwards through AsEnumerable so that it does not call itself.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Phoenix.Common.Collections
{
	public class ObservableNameKeyedList<T> : ObservableKeyedList<string, T>, INameKeyedList<T> where T : INameKey
	{
		public static readonly ObservableNameKeyedList<T> Empty = new ObservableNameKeyedList<T>();

		public ObservableNameKeyedList()
				: base(item => item.Name)
		{
		}

		public ObservableNameKeyedList(IEnumerable<T> items)
				: base(item => item.Name, items)
		{
		}

		public ObservableNameKeyedList(params T[] items)
				: this(items.AsEnumerable())
		{
		}
	}
}
