using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// Repository for events and alarms; methods without a systemId fan out to every connection.
    /// </summary>
    class EventRepository : ResourceRepository<ISerEvent>, IEventRepository
    {
        public EventRepository(SerenityConnectionStore connectionStore) : base(connectionStore)
        {
        }

        /// <summary>
        /// Checks if the current user is allowed to add custom events
        /// </summary>
        /// <returns>A boolean value indicating whether or not the user can add custom events or not.</returns>
        public async Task<bool> HasAddClientEventPermission(string systemId = null)
        {
            bool result;
            // With a system id only that system is asked; an unknown system (null) yields false.
            if (systemId != null)
            {
                result = await DoSystemSpecificAction(systemId,
                    async system => system == null ? false : await system.EventManager.HasAddClientEventPermission());
            }
            else
            {
                // Materialized so the set of connections is fixed before the parallel permission
                // checks start.
                var connections = ConnectionStore.GetConnections().ToList();
                // Without a system id, one system granting permission is enough; with no
                // connections Any returns false.
                result = (await Task.WhenAll(connections.Select(
                    async c => await c.SerSystem.EventManager.HasAddClientEventPermission())
                )).Any(r => r == true);
            }


            return result;
        }

        /// <summary>
        /// Refreshes the events list from all connections
        /// </summary>
        /// <returns>
        /// An observable result of events.
        /// </returns>
        public override ObservableResult<ISerEvent> Refresh(CancellationToken cancelToken)
        {
            // Events are not preloaded: the subject completes at once and the only task yields an
            // empty list.
            var subject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerEvent>>();
            subject.OnCompleted();
            var tasks = new List<Task<IList<ISerEvent>>>();
            tasks.Add(Task.FromResult<IList<ISerEvent>>(new List<ISerEvent>()));
            return new ObservableResult<ISerEvent>(subject, tasks);
        }



        /// <summary>
        /// A function for sending custom events into the Serenity System
        /// </summary>
        public Task<bool> AddClientEvent(string systemId, ISerNewEvent newEvent)
        {       
            // Returns false when the system id resolves to no system, without sending anything.
            return DoSystemSpecificAction(systemId,
                async system => system == null ? false : await system.EventManager.AddClientEvent(newEvent)
                );
        }

        /// <summary>
        /// A function for sending custom events into the Serenity System
        /// </summary>
        public async Task<bool> AddClientEvent(ISerNewEvent newEvent)
        {
            // True only if every connection accepts the event; with no connections All returns
            // true.
            return (await Task.WhenAll(ConnectionStore.GetConnections().Select(
                async conn => await conn.SerSystem.EventManager.AddClientEvent(newEvent))
            )).All(result => result);
        }


        /// <summary>
        /// A function for sending custom events into the Serenity System
        /// </summary>
        public async Task<bool> AddClientEvent2(ISerNewEvent newEvent)
        {
            // Same all-connections rule as AddClientEvent, using the AddClientEvent2 call on each
            // system.
            return (await Task.WhenAll(ConnectionStore.GetConnections().Select(
                async conn => await conn.SerSystem.EventManager.AddClientEvent2(newEvent))
            )).All(result => result);
        }

        /// <summary>
        /// A function for sending custom events into the Serenity System
        /// </summary>
        public Task<bool> AddClientEvent2(string systemId, ISerNewEvent newEvent)
        {
            // A system id that resolves to no system yields false, as in AddClientEvent.
            return DoSystemSpecificAction(systemId,
                async system => system == null ? false : await system.EventManager.AddClientEvent2(newEvent)
                );
        }


        /// <summary>
        /// Retrieves a chosen amount of Web Socket Events that happened prior to the creating of a Retroactive Subscription.
        /// </summary>
        /// <param name="maxEvents">The number of events to include.</param>
        /// <param name="searchStartTime">(optional) the start time to search from.</param>
        /// <returns> ObservableResults which are the requested Retroactive events. </returns>
        public ObservableResult<ISerEvent> GetRetroactiveWebSocketEvents(int maxEvents, DateTime? searchStartTime = null)
        {
            // This is a dictionary to keep track of the total number of results per connection
            var totalResultsPerConnection = new Dictionary<System.Net.IPEndPoint, int>();

            // Create the subject to return records as they are found, and then wait to continue until all requests are completed
            var subject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerEvent>>();

            // Each connection returns at most maxEvents, so the merged stream can hold up to
            // maxEvents times the number of connections.
            IEnumerable<Task <IList<ISerEvent>>> tasks = ConnectionStore.GetConnections()
                        .Select(connection => connection.SerSystem.EventManager.GetRetroactiveWebSocketEvents(maxEvents, searchStartTime)
                        .ContinueWith((task) =>
                        {
                            // Each connection's retroactive events arrive as one page whose size
                            // and total equal its count.
                            var pageData = new PageData<ISerEvent>(task.Result, task.Result.Count, task.Result.Count);
                            PerPageAction(pageData, totalResultsPerConnection, connection, subject);

                            return task.Result;
                        })
                        );

            return new ObservableResult<ISerEvent>(subject, tasks);
        }


        /// <summary>
        /// Retrieves a chosen amount of Web Socket Push Link Events that happened prior to the creating of a Retroactive Subscription.
        /// </summary>
        /// <param name="maxEvents">The number of events to include.</param>
        /// <param name="searchStartTime">the start time to search from.</param>
        /// <returns> ObservableResults which are the requested Retroactive events. </returns>
        public ObservableResult<ISerEvent> GetRetroactiveClientPushWebSocketEvents(int maxEvents, DateTime searchStartTime)
        {
            // This is a dictionary to keep track of the total number of results per connection
            var totalResultsPerConnection = new Dictionary<System.Net.IPEndPoint, int>();

            // Create the subject to return records as they are found, and then wait to continue until all requests are completed
            var subject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerEvent>>();

            // Here searchStartTime is required, unlike the plain retroactive query where it may be
            // null.
            IEnumerable<Task<IList<ISerEvent>>> tasks = ConnectionStore.GetConnections()
                        .Select(connection => connection.SerSystem.EventManager.GetRetroactiveClientPushWebSocketEvents(maxEvents, searchStartTime)
                        .ContinueWith((task) =>
                        {
                            var pageData = new PageData<ISerEvent>(task.Result, task.Result.Count, task.Result.Count);
                            PerPageAction(pageData, totalResultsPerConnection, connection, subject);

                            return task.Result;
                        })
                        );

            return new ObservableResult<ISerEvent>(subject, tasks);
        }


        /// <summary>
        /// Gets the situation by event source Id & event type.
        /// </summary>
        /// <param name="sourceId">the event source id value.</param>
        /// <param name="situationType">the event type value.</param>
        /// <returns>a task with a single situation that matches the query.</returns>
        public Task<ISerSituation> GetSituationByType(string systemId, string situationType, string sourceId = "") 
        {
            // Resolves to null when the system id matches no system.
            return DoSystemSpecificAction(systemId,
                async system => system == null ? null : await system.EventManager.GetSituationByType(situationType, sourceId)
                );
        }


        /// <summary>
        /// True only if every connection grants acknowledge permission; with no connections the
        /// result is true.
        /// </summary>
        public async Task<bool> CanAcknowledgeAll()
        {
            return (await Task.WhenAll(ConnectionStore.GetConnections().Select(
                           async conn => await conn.SerSystem.EventManager.HasAckPermission())
                    )).All(result => result);
        }

        /// <summary>
        /// Acknowledges on every connection in parallel; one failed system makes the result false,
        /// but the others have still acknowledged.
        /// </summary>
        public async Task<bool> AcknowledgeAll()
        {
            return (await Task.WhenAll(ConnectionStore.GetConnections().Select(
                           async conn => await conn.SerSystem.EventManager.AcknowledgeAll())
                    )).All(result => result);
        }

    }
}
