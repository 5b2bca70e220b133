/*
 * Pages items: FetchRange returns a slice and reports the overall count.
 */
using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Virtualization
{
    public interface IItemsProvider<T>
    {
        int FetchCount();
        IList<T> FetchRange(int startIndex, int pageCount, out int overallCount);
    }
}
