using System;
using System.Collections.Generic;
using Dranetia.Serenity.Utils;
using System.Threading.Tasks;
using Dranetia.Serenity.Filter;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Entry point for querying, listening to and creating events for the current session.
    /// </summary>
    public interface IEventManager
    {
        /// <summary>
        /// pageCallback is invoked per fetched page; maxEvents caps the total returned.
        /// </summary>
        Task<IList<ISerEvent>> GetEventsAsync(IDictionary<string, string> queryParams,
            Func<PageData<ISerEvent>, bool> pageCallback, int maxEvents);
        Task<ISerEvent> GetEventAsync(string eventID);
        bool HasEventsPermission();

        /// <summary>
        /// searchStartTime is optional here but required in the client push variant below.
        /// </summary>
        Task<IList<ISerEvent>> GetRetroactiveWebSocketEvents(int maxEvents, DateTime? searchStartTime = null);
        Task<IList<ISerEvent>> GetRetroactiveClientPushWebSocketEvents(int maxEvents, DateTime querySearchStartTime);

        Task<bool> HasAddEventPermission();
        Task<bool> HasAddClientEventPermission();

        /// <summary>
        /// Listen for new events via web socket.  All new events will be
        /// signaled to the caller via and NotifyCollectionChangedEvent.
        /// </summary>
        /// <param name="userNotifications"></param>
        /// <returns>A task of the notifier.</returns>
        Task<ISerEventNotifier> GetSerEventNotifierAsync(bool userNotifications);
        /// <summary>
        /// Listen for new events via web socket.  All new events will be
        /// signaled to the caller via and NotifyCollectionChangedEvent.
        /// Setting allEvents to true indicates the SET should be -
        /// ALL EVENTS - for the current user.
        /// </summary>
        /// <param name="userNotifications"></param>
        /// <param name="allEvents"></param>
        /// <returns>A task of the notifier.</returns>
        Task<ISerEventNotifier> GetSerEventNotifierAsync(bool userNotifications, bool allEvents);
        /// <summary>
        /// Listen for new events via web socket.  New events of the
        /// types listed in the desiredSituationTypes set will be signaled
        /// to the caller via an NotifyCollectionChangedEvent.
        /// </summary>
        /// <param name="desiredSituationTypes"></param>
        /// <returns>A task of the notifier.</returns>
        Task<ISerEventNotifier> GetSerEventNotifierAsync(ISet<string> desiredSituationTypes);

        /// <summary>
        /// Creates a new ClientEvent.
        /// </summary>
        /// <param name="newEvent">Contains the data for the new event to be created</param>
        /// <returns>true if the event was created successfully</returns>
        Task<bool> AddClientEvent(ISerNewEvent newEvent);

        ///<Summary>
        ///Creates a new ClientEvent. Hidden from public API documentation and will be depricated after EventPush gets completely removed from the code base.
        ///</Summary>
        Task<bool> AddClientEvent2(ISerNewEvent newEvent);

        /// <summary>
        /// sourceId defaults to an empty string.
        /// </summary>
        Task<ISerSituation> GetSituationByType(string situationType, string sourceId = "");

        /// <summary>
        /// pageCallback is optional and defaults to null.
        /// </summary>
        Task<IList<ISerEvent>> GetEventsAsync(Dranetia.Serenity.Filter.AdvancedQuery query, PageCallback<ISerEvent> pageCallback = null);

        /// <summary>
        /// Check if the current user has permission to acknowledge events.
        /// </summary>
        /// <returns>True if the user can ack all events or false otherwise.</returns>
        Task<bool> HasAckPermission();

        /// <summary>
        /// Acknowledges all unacknowledged events
        /// </summary>
        Task<bool> AcknowledgeAll();
    }
}
