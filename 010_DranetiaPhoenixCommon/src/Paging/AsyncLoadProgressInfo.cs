using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Paging
{
    /// <summary>
    /// One step of an asynchronous load: the items that arrived (a page), the total the source
    /// expects, and whether this was the last step.
    /// </summary>
    public class AsyncLoadProgressInfo<T>
    {
        public AsyncLoadProgressInfo(IEnumerable<T> items)
        {
            Items = items == null ? new List<T>() : new List<T>(items);
        }

        public IList<T> Items { get; }

        public int? EstimatedCount { get; set; }

        public bool IsLoadComplete { get; set; }
    }
}
