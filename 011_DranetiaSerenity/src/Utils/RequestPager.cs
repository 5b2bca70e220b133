namespace Dranetia.Serenity.Utils {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Threading.Tasks;

	using Dranetia.Phoenix.Common.Logging;

	using Dranetia.Serenity.Interfaces.Transport;
	using Dranetia.Serenity.Resources;

	/// <summary>
	/// A collection rest pager that given a link should aggregate all data.
	/// </summary>
	/// <typeparam name="TData">The data type</typeparam>
	/// <typeparam name="TInterface">The interface type of the data reported to the page callback</typeparam>
	/// <typeparam name="TCollection">The collection type</typeparam>
	[DebuggerDisplay("{_initialLink}")]
	public class RequestPager<TData, TInterface, TCollection>
		where TData : TInterface
		where TCollection : SerCollectionBase<TData> {
		private readonly ISerenityClient _client;
		private readonly string _initialLink;
		private readonly IDictionary<string, string> _queryParams;
		private readonly bool _refresh;
		private readonly PageCallback<TInterface> _pageCallback;

		/// <summary>
		/// Initializes a new instance of the <see cref="RequestPager{TData,TInterface,TCollection}"/> class.
		/// </summary>
		/// <param name="client">The serenity client API</param>
		/// <param name="initialLink">The paging initial route</param>
		public RequestPager(ISerenityClient client, string initialLink)
			: this(client, initialLink, null) {
		}

		public RequestPager(ISerenityClient client, string initialLink, PageCallback<TInterface> pageCallback)
			: this(client, initialLink, null, false, pageCallback) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RequestPager{TData,TInterface,TCollection}"/> class.
		/// </summary>
		/// <param name="client">The serenity client API</param>
		/// <param name="initialLink">The paging initial route</param>
		/// <param name="queryParams">Any optional query string parameters to append to the link</param>
		/// <param name="refresh">Determines whether the pager is refreshing without using cached data</param>
		/// <param name="pageCallback">Invoked after each page; returning false stops the paging</param>
		public RequestPager(ISerenityClient client, string initialLink, IDictionary<string, string> queryParams, bool refresh = false, PageCallback<TInterface> pageCallback = null) {
			this._client = client;
			this._initialLink = initialLink;
			this._queryParams = queryParams;
			this._refresh = refresh;
			this._pageCallback = pageCallback;

			this.Data = new List<TData>();
		}

		/// <summary>
		/// Gets all of the data accumulated from an initial request
		/// </summary>
		public List<TData> Data { get; }

		/// <summary>
		/// Pages all of the data returned from all result sets from a collection resource request.
		/// </summary>
		/// <returns>Returns a list of all the data of the collection result set.</returns>
		public async Task<IList<TData>> PageAllData() {
			try {
				var link = this._initialLink;

				while (!string.IsNullOrWhiteSpace(link)) {
					var collection = await this._client.GetSerenityResourceAsync<TCollection>(link, this._queryParams, ResponseType.JSON, !this._refresh, true, true, false, false);
					var data = collection.Items;

					// Items build up across calls, since Data is never cleared, so calling
					// PageAllData twice on one pager returns each item twice.
					this.Data.AddRange(data);

					// A next link equal to the current one ends paging, so a server that repeats
					// its last link cannot loop forever; a missing next link also ends it.
					link = link == collection?.CollectionHeader.NextLink ? null : collection?.CollectionHeader.NextLink;

					// The callback sees a null next link on the last page, and returning false
					// keeps the items gathered so far.
					if (!this.InvokePageCallback(collection, link)) {
						break;
					}
				}
			} catch (Exception e) {
				// Any failure ends paging quietly, and the caller gets whatever items were
				// gathered before it.
				Log.DebugException($"Failed to retrieve all resources from {this._initialLink}.", e);

				// Do not rethrow any errors for paging
			}

			return this.Data;
		}

		private bool InvokePageCallback(TCollection collection, string nextPageLink) {
			// Without a callback or a collection, paging just carries on.
			if (collection == null || this._pageCallback == null) {
				return true;
			}

			var totalItems = collection.CollectionHeader.TotalItems;
			// The count already includes this page, so after pages of 50 and 30 items the second
			// call reports 80.
			var pageData = new PageData<TInterface>(collection.Items?.Cast<TInterface>().ToList() ?? new List<TInterface>(), this.Data.Count, totalItems, nextPageLink);

			return this._pageCallback.Invoke(pageData);
		}
	}
}
