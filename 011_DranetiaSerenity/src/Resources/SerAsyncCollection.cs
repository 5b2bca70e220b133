using Dranetia.Phoenix.Common.Paging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A collection of the server that loads page by page from a collection link; each page is
    /// added as it arrives and handed to PageLoaded. A null link loads nothing.
    /// </summary>
    /// <typeparam name="TInterface">The type the items are seen as</typeparam>
    /// <typeparam name="TCollection">The collection resource of one page</typeparam>
    /// <typeparam name="TItem">The resource type of the items</typeparam>
    public class SerAsyncCollection<TInterface, TCollection, TItem> : AsyncCollectionBase<TInterface>, ISerAsyncCollection<TInterface>
        where TItem : TInterface
        where TCollection : SerCollectionBase<TItem>
    {
        private readonly ISerenityClient _client;
        private readonly string _link;

        public SerAsyncCollection(ISerenityClient client, string link)
            : this(client, link, null)
        {
        }

        public SerAsyncCollection(ISerenityClient client, string link, IDictionary<string, string> queryParams)
        {
            _client = client;
            _link = link;
            QueryParams = queryParams;
        }

        public Action<PageData<TInterface>> PageLoaded { get; set; }

        /// <summary>
        /// The query of the next load.
        /// </summary>
        public IDictionary<string, string> QueryParams { get; set; }

        protected override async Task LoadTask(IProgress<AsyncLoadProgressInfo<TInterface>> progress, CancellationToken cancellationToken)
        {
            var pager = new RequestPager<TItem, TInterface, TCollection>(_client, _link, QueryParams, true, page =>
            {
                progress.Report(new AsyncLoadProgressInfo<TInterface>(page.Data)
                {
                    EstimatedCount = page.TotalItems,
                    IsLoadComplete = page.NextLink == null
                });
                PageLoaded?.Invoke(page);
                return !cancellationToken.IsCancellationRequested;
            });

            await pager.PageAllData().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// An async collection over items that are already at hand.
    /// </summary>
    public class LocalAsyncCollection<T> : AsyncCollectionBase<T>
    {
        private readonly IList<T> _items;
        private readonly int _estimatedCount;

        public LocalAsyncCollection(IList<T> items, int estimatedCount)
        {
            _items = items;
            _estimatedCount = estimatedCount;
        }

        protected override Task LoadTask(IProgress<AsyncLoadProgressInfo<T>> progress, CancellationToken cancellationToken)
        {
            progress.Report(new AsyncLoadProgressInfo<T>(_items) { EstimatedCount = _estimatedCount, IsLoadComplete = true });
            return Task.CompletedTask;
        }
    }
}
