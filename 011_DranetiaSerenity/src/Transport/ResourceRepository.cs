/*
 * Base for repositories that cache one collection of resources gathered from the enabled
 * connections in a SerenityConnectionStore. Refresh is left to derived classes. UpdateResources
 * takes the request that produced the data and keeps the data only if that request is still the
 * current RequestResult, so a stale or cleared request cannot overwrite newer data. GetAll reuses
 * the current request or starts one, and ClearData drops both. PerPageAction forwards pages while
 * keeping a combined item total across connections.
 */
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Transport
{
    internal abstract class ResourceRepository<T> : IResourceRepository<T>
    {
        /// <summary>
        /// Guards the cached request and resources. The setters and UpdateResources all take it,
        /// and because C# locks are reentrant, setting Resources inside UpdateResources does not
        /// block.
        /// </summary>
        protected readonly object _repoLock = new object();

        private ObservableResult<T> _requestResult;
        private IEnumerable<T> _resources;

        public IEnumerable<T> Resources
        {
            get => _resources;
            protected set
            {
                lock (_repoLock)
                {
                    _resources = value;
                }
            }
        }

        protected ObservableResult<T> RequestResult
        {
            get => _requestResult;
            set
            {
                lock (_repoLock)
                {
                    _requestResult = value;
                }
            }
        }

        protected SerenityConnectionStore ConnectionStore { get; }

        protected ResourceRepository(SerenityConnectionStore connectionStore)
        {
            ConnectionStore = connectionStore;
            Resources = Enumerable.Empty<T>();
        }

        public ObservableResult<T> GetAll()
        {
            // Reuses the in-flight or finished request when one exists, so repeated calls share
            // one query. After ClearData, the next call starts a fresh Refresh with no
            // cancellation.
            return RequestResult ?? Refresh(CancellationToken.None);
        }

        public void ClearData()
        {
            RequestResult = null;
            Resources = Enumerable.Empty<T>();
        }

        public abstract ObservableResult<T> Refresh(CancellationToken cancelToken);

        protected void UpdateResources(IEnumerable<T> result, ObservableResult<T> request)
        {
            lock (_repoLock)
            {
                // Reference comparison: if ClearData or a newer request has replaced RequestResult
                // since this request began, its results are discarded.
                if (request == RequestResult)
                {
                    Resources = result;
                }
            }
        }

        protected bool PerPageAction<U>(PageData<U> pageData, IDictionary<IPEndPoint, int> totalResultsPerConnection,
            SerenityConnection connection, ISubject<PageData<U>> subject, CancellationToken cancelToken = default)
        {
            if (cancelToken.IsCancellationRequested)
            {
                return false;
            }

            // Only the first page that reports a total is recorded for each connection IP, and
            // later pages from that connection keep the first value.
            if (pageData.TotalItems.HasValue && !totalResultsPerConnection.ContainsKey(connection.Ip))
            {
                totalResultsPerConnection.Add(connection.Ip, pageData.TotalItems.Value);
            }

            // Rewrites the page's total as the sum over all connections seen so far; for example,
            // 40 from one endpoint and 25 from another gives 65.
            pageData.TotalItems = totalResultsPerConnection.Values.Sum();
            subject.OnNext(pageData);

            // False tells the caller to stop paging when cancellation was requested, either before
            // the page was emitted (so nothing was sent) or while it was being emitted.
            return !cancelToken.IsCancellationRequested;
        }

        protected Task<U> DoSystemSpecificAction<U>(string systemId, Func<ISerSystemInternal, Task<U>> func)
        {
            if (string.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentNullException(nameof(systemId));
            }

            var system = GetSystemFromId(systemId);
            return func(system);
        }

        protected ISerSystemInternal GetSystemFromId(string systemId)
        {
            // Matches the system ID against enabled connections only, ignoring case under the
            // current culture. It returns null when nothing matches, and DoSystemSpecificAction
            // passes that null on to its delegate.
            return ConnectionStore.GetConnections()
                            .ToList()
                            .Select(conn => conn.SerSystem)
                            .FirstOrDefault(sys => string.Equals(systemId, sys.ID, StringComparison.CurrentCultureIgnoreCase));
        }
    }
}
