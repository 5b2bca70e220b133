/*
 * Refreshes the stored tags by asking every connected system for its tags page by page. Each page
 * is streamed to the caller as it arrives, and the stored resources are updated once all systems
 * have answered.
 */
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Subjects;
using System.Threading;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// The tags of every connected system; a refresh pages through each system's tags.
    /// </summary>
    internal class TagRepository : ResourceRepository<ISerTag>, ITagRepository
    {
        public TagRepository(SerenityConnectionStore connectionStore) : base(connectionStore) { }

        public override ObservableResult<ISerTag> Refresh(CancellationToken cancelToken)
        {
            // Shared by the page callbacks of all connections and keyed by each system's endpoint.
            IDictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();
            // A replay subject, so a subscriber that arrives late still receives every page
            // already sent.
            var subject = new ReplaySubject<PageData<ISerTag>>();

            var tasks = ConnectionStore.GetConnections().Select(
                connection => connection.SerSystem.GetTagsAsync(null,
                    pageData => this.PerPageAction(pageData, totalResultsPerConnection, connection, subject, cancelToken)));

            var result = new ObservableResult<ISerTag>(subject, tasks);
            RequestResult = result;
            // Runs only after the combined task of all connections has finished.
            result.Task.ContinueWith(t => UpdateResources(t.Result, result));
            return result;
        }
    }
}
