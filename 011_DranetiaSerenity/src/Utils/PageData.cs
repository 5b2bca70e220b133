using System.Collections.Generic;

namespace Dranetia.Serenity.Utils
{
    public class PageData<T>
    {
        /// <summary>
        /// Create a page data instance.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="itemsRetrieved"></param>
        /// <param name="totalItems"></param>
        public PageData(IEnumerable<T> data, int itemsRetrieved, int? totalItems, string nextLink = null)
        {
            Data = data;
            ItemsRetrieved = itemsRetrieved;
            TotalItems = totalItems;
            NextLink = nextLink;
        }

        /// <summary>
        /// Enumerable of the data retrieved for this page.
        /// </summary>
        public IEnumerable<T> Data { get; private set; }

        /// <summary>
        /// Total number of items retrieved.
        /// 
        /// Never null.
        /// </summary>
        public int ItemsRetrieved { get; private set; }

        /// <summary>
        /// Total number of items available. This will only be known if all values are retrieved during collection.
        /// 
        /// May be null depending on query.
        /// </summary>
        public int? TotalItems { get; internal set; }

        /// <summary>
        /// The next link that can be queried for more data if there is more data to query.
        /// </summary>
        public string NextLink { get; internal set; }
    }
}
