/*
 * An observable list keyed by each item itself, with keys compared by
 * ReferenceEqualityComparer<T>.Value rather than by the items' own equality.
 */
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
	public class ObservableReferenceSet<T> : ObservableKeyedList<T, T> where T : class
	{
		public ObservableReferenceSet()
				: base(v => v, new Dictionary<T, T>(ReferenceEqualityComparer<T>.Value))
		{
		}
	}
}
