/*
 * A HashSet whose uniqueness is decided by NameKey.OrdinalComparer, so an item whose name is
 * already present is not added.
 */
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Collections
{
	public class NameKeyedSet<T> : HashSet<T> where T : INameKey
	{
		public NameKeyedSet(IEnumerable<T> collection)
				: this()
		{
			this.AddRange(collection);
		}

		public NameKeyedSet()
				: base(NameKey.OrdinalComparer<T>())
		{
		}
	}
}
