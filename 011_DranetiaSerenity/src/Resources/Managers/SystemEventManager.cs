/*
 * Fetches, pages, subscribes to and acknowledges server events for one system, reading every
 * endpoint from relation keys in the system's Links and sending every request through its Client.
 * Event lists come either from a manual loop that follows each page's next link or from
 * RequestPager. In the manual loop and in GetEventAsync, each returned event and its embedded
 * source device are wired back to the same Client and system. Live notifications start with
 * BuildSerNotificationRequest choosing situation types, then a POST to the web socket link whose
 * Location header becomes the notifier's URL. Most failures are logged and turned into empty
 * lists, null or false, while the argument checks throw.
 */
namespace Dranetia.Serenity.Resources.Managers
{
    using Functional.Option;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Serenity.Filter;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Resources.Requests;
    using Dranetia.Serenity.Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// A manager for events.
    /// </summary>
    public class SystemEventManager : ManagerBase, IEventManager
    {
        /// <summary>
        /// Relation keys looked up in the system's Links to find the server URL for each operation;
        /// EVENTS_WEB_SOCKET_LINK also counts toward HasEventsPermission.
        /// </summary>
        public const string ADD_EVENT_LINK = "/dranetia/rel/add_event";
        public const string EVENTS_WEB_SOCKET_LINK = "/dranetia/rel/event_wss";
        public const string ADD_CLIENT_EVENT_LINK = "/dranetia/rel/add_client_event";
        public const string ADD_CLIENT_EVENT2_LINK = "/dranetia/rel/add_client_event_2";

        #region Member Variables

        /// <summary>
        /// Source of the Links map and the Client used by every request here, and the system
        /// assigned to events returned by the paging loop and GetEventAsync.
        /// </summary>
        private readonly SerSystem _system;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Internal, so only this assembly creates the manager, and each instance is bound to the
        /// one system passed in.
        /// </summary>
        internal SystemEventManager(SerSystem system)
            : base()
        {
            _system = system;
        }
        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Follows the events collection page by page until there is no next link, maxEvents is
        /// reached or pageCallback returns false. maxEvents is checked only before each fetch, so
        /// the result can overshoot it by up to one page: with maxEvents 150 and 100-item pages,
        /// two pages are read and 200 events returned. On an exception the events gathered so far
        /// are returned, not an empty list.
        /// </summary>
        public async Task<IList<ISerEvent>> GetEventsAsync(IDictionary<string, string> queryParams, Func<PageData<ISerEvent>, bool> pageCallback, int maxEvents)
        {
            List<ISerEvent> events = new List<ISerEvent>();
            string eventsLink;
            if (this._system.Links.TryGetValue("/dranetia/rel/events", out eventsLink))
            {
                try
                {
                    int pageIndex = 0;
                    while (!string.IsNullOrWhiteSpace(eventsLink) && events.Count < maxEvents)
                    {
                        var eventsPage = new List<ISerEvent>();
                        // queryParams shape only the first request, since they are cleared as soon
                        // as a next link is found.
                        SerEvents serEvents = await this._system.Client.GetSerenityResourceAsync<SerEvents>(eventsLink, queryParams);
                        // A page without Items still advances through its collection header.
                        if (serEvents.Items != null)
                        {
                            foreach (SerEvent e in serEvents.Items)
                            {
                                // Each event and its embedded source device get this system's
                                // client and system, the same wiring GetEventAsync does for a
                                // single event.
                                e.Client = _system.Client;
                                e.System = _system;

                                if (e.EmbeddedResources?.SourceDevice != null)
                                {
                                    e.EmbeddedResources.SourceDevice.Client = _system.Client;
                                }
                                events.Add(e);
                                // Added to both lists: events is the running total, eventsPage
                                // holds only this page's items for the callback.
                                eventsPage.Add(e);
                            }
                        }

                        // A next link equal to the current link is treated as the end, which stops
                        // the loop from fetching the same page forever.
                        eventsLink = (serEvents.CollectionHeader != null && serEvents.CollectionHeader.NextLink != eventsLink) ? serEvents.CollectionHeader.NextLink : null;
                        if (eventsLink != null)
                        {
                            // This clears the caller's own dictionary, so a caller that reuses it
                            // afterwards will find it empty.
                            queryParams.Clear(); // NEXT_LINK has enough information
                        }

                        if (pageCallback != null)
                        {
                            // The page carries this page's items, the running count, the server's
                            // total if any and the next link, which is null on the last page.
                            PageData<ISerEvent> page = new PageData<ISerEvent>(eventsPage, events.Count, serEvents.CollectionHeader?.TotalItems, eventsLink);
                            if (!pageCallback(page))
                            {
                                break;
                            }
                        }
                        pageIndex++;
                    }
                    return events;
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged at debug level, so the caller cannot tell a
                    // partial list from a complete one.
                    Log.DebugException(ex);
                }
            }
            return events;
        }

        /// <summary>
        /// Sends the whole AdvancedQuery as one q value and lets RequestPager fetch the pages,
        /// passing pageCallback through. Unlike the dictionary overload, any failure yields an
        /// empty list rather than a partial one, and a missing events link returns an empty list
        /// without any request.
        /// </summary>
        public async Task<IList<ISerEvent>> GetEventsAsync(AdvancedQuery query, PageCallback<ISerEvent> pageCallback = null)
        {
            string eventsLink;
            if (!this._system.Links.TryGetValue("/dranetia/rel/events", out eventsLink))
            {
                return new List<ISerEvent>();
            }

            List<ISerEvent> results = null;
            try
            {
                var args = new Dictionary<string, string> { { "q", query.ToString() } };
                var pager = new RequestPager<SerEvent, ISerEvent, SerEvents>(this._system.Client, eventsLink, args, true, pageCallback);
                var response = await pager.PageAllData();
                results = response.Cast<ISerEvent>().ToList();
            }
            catch (Exception ex)
            {
                Log.InfoException("Unable to retrieve events from server.", ex);
            }
            return results ?? new List<ISerEvent>();
        }

        /// <summary>
        /// True when either the events collection link or the events web socket link is present;
        /// false when Links is null or holds neither.
        /// </summary>
        public bool HasEventsPermission()
        {
            string link;
            if (this._system.Links != null && this._system.Links.TryGetValue("/dranetia/rel/events", out link))
            {
                return true;
            }

            // this is being passed as a system.Link so that _system can be updated correctly when System.AuthorizeAsync is called.
            if (this._system.Links != null && this._system.Links.TryGetValue(EVENTS_WEB_SOCKET_LINK, out link))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses a page size of 500. Because this method is not async, the ArgumentException for a
        /// non-UTC start time reaches the caller directly instead of through the returned task.
        /// </summary>
        public Task<IList<ISerEvent>> GetRetroactiveWebSocketEvents(int maxEvents, DateTime? searchStartTime = null)
        {
            return this.GetEventsAsync(this.GetRetroactiveWebSocketEventsQueryParams(searchStartTime: searchStartTime), null, maxEvents);
        }

        /// <summary>
        /// Returns query string parameters for retrieving websocket retroactive results.
        /// </summary>
        /// <param name="pageSize">int</param>
        /// <param name="searchStartTime">DateTime</param>
        /// <returns>Dictionary(string, string)</returns>
        private Dictionary<string, string> GetRetroactiveWebSocketEventsQueryParams(int pageSize = 500, DateTime? searchStartTime = null)
        {
            DateTime startTime;
            if (searchStartTime.HasValue)
            {
                if (searchStartTime.Value.Kind != DateTimeKind.Utc)
                {
                    throw new ArgumentException("searchStartTime.Kind must be DateTimeKind.Utc.");
                }
                startTime = searchStartTime.Value;
            }
            else
            {
                // Without a start time, a fixed UTC date is used as the search start.
                startTime = new DateTime(2013, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            }

            // Asks for notifying events whose ack_state is ack_needed or silenced, pageSize per
            // page; true.ToString().ToLower() yields the literal true.
            return new Dictionary<string, string>() {
                { "count", pageSize.ToString() },
                { "notifies", true.ToString().ToLower() },
                { "search_start_time", startTime.ToSerenityUTCString() },
                { "q", "ack_state eq 'ack_needed','silenced'" },
                { "embed", "{\"/dranetia/rel/source_device\":{}}" } // Embeds the device information in the serenity response. This response is refactored into a List of SerEvent which has a EmbeddedResources with a SerDevice in it. Then we pass will to our mapper which populates the relavent interface fields.
            };
        }

        /// <summary>
        /// Fetches system/client_push events since querySearchStartTime, 100 per page, newest
        /// first, with notifies false; as with GetRetroactiveWebSocketEvents, the non-UTC
        /// ArgumentException is thrown synchronously.
        /// </summary>
        public Task<IList<ISerEvent>> GetRetroactiveClientPushWebSocketEvents(int maxEvents, DateTime querySearchStartTime)
        {
            if (querySearchStartTime.Kind != DateTimeKind.Utc)
            {
                throw new ArgumentException("searchStartTime.Kind must be DateTimeKind.Utc.");
            }

            var queryParams = new Dictionary<string, string>();
            queryParams.Add("count", "100");
            queryParams.Add("notifies", false.ToString().ToLower());
            queryParams.Add("search_start_time", querySearchStartTime.ToSerenityUTCString());
            queryParams.Add("q", "situation_type eq 'system/client_push'");
            queryParams.Add("sort", "time-desc");
            return this.GetEventsAsync(queryParams, null, maxEvents);
        }

        /// <summary>
        /// Delegates to the base permission check with the add-event link and the events collection
        /// link.
        /// </summary>
        public Task<bool> HasAddEventPermission()
        {
            return this.HasPermission<SerEvents>(this._system.Client, this._system.Links, ADD_EVENT_LINK, "/dranetia/rel/events");
        }

        /// <summary>
        /// Creates and returns a notifier that subscribes to the event web socket service and exposes an event that is raised when a notification is received from the service.
        /// </summary>
        /// <param name="userNotifications">If true listens to all user notifications.</param>
        /// <returns></returns>
        public async Task<ISerEventNotifier> GetSerEventNotifierAsync(bool userNotifications)
        {
            // Same as passing allEvents as false.
            return await this.GetSerEventNotifierAsync(userNotifications, false);
        }

        /// <summary>
        /// Creates and returns a notifier that subscribes to the event web socket service and exposes an event that is raised when a notification is received from the service.
        /// </summary>
        /// <param name="userNotifications">If true listens to all user notifications.</param>
        /// <param name="allEvents">If true listens to all system events for which the user has permissions to receive.</param>
        /// <returns></returns>
        public async Task<ISerEventNotifier> GetSerEventNotifierAsync(bool userNotifications, bool allEvents)
        {
            var notificationRequest = await this.BuildSerNotificationRequest(userNotifications, allEvents);
            return await GetSerEventNotifierAsync(notificationRequest);
        }

        /// <summary>
        /// Creates and returns a notifier that subscribes to the event web socket service and exposes an event that is raised when a notification is received from the service.
        /// </summary>
        /// <param name="desiredSituationTypes">The situation types to listen to.</param>
        /// <returns></returns>
        public async Task<ISerEventNotifier> GetSerEventNotifierAsync(ISet<string> desiredSituationTypes)
        {
            // Only the given situation types are requested, with user notifications off; ToList
            // copies the set, and a null set throws from ToList.
            var notificationRequest = new SerNotificationRequest()
            {
                SituationTypes = desiredSituationTypes.ToList(),
                UserNotification = false
            };

            return await GetSerEventNotifierAsync(notificationRequest);
        }

        /// <summary>
        /// Posts the request to the events web socket link and builds the notifier from the
        /// Location header of a successful response. Returns null when the link is missing, the
        /// response is null, the status is not a success, Location is absent or anything throws.
        /// </summary>
        internal async Task<ISerEventNotifier> GetSerEventNotifierAsync(SerNotificationRequest notificationRequest)
        {
            var client = _system.Client;
            string eventWebSocketLink;
            if (this._system.Links.TryGetValue(EVENTS_WEB_SOCKET_LINK, out eventWebSocketLink))
            {
                try
                {
                    var response = await client.PostSerenityResourceAsync(eventWebSocketLink, notificationRequest);
                    if (response != null)
                    {
                        if (response.IsSuccessStatusCode && response.Headers.Location != null)
                        {
                            UriBuilder builder;
                            var url = response.Headers.Location.ToString();
                            // An absolute ws or wss URL is used as given; anything else is taken
                            // as a path on the client's host, so with SSL on, port 443 and a
                            // Location of /ws/1 the result uses wss, the client's IP, port 443 and
                            // path /ws/1.
                            if (url.StartsWith("ws://") || url.StartsWith("wss://"))
                            {
                                builder = new UriBuilder(url);
                            }
                            else
                            {
                                builder = new UriBuilder(client.SSL ? "wss" : "ws", client.IP, client.Port, url);
                            }

                            url = builder.Uri.ToUncorruptedString();
                            return new SerEventNotifier(Uri.UnescapeDataString(url), client, this._system);
                        }
                        else
                        {
                            // Reached both for a non-success status and for a success that lacks a
                            // Location header.
                            Log.DebugFormat1("POST failed with status code {0}", response.StatusCode);
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException(e);
                }
            }
            return null;
        }
        private async Task<SerNotificationRequest> BuildSerNotificationRequest(bool userNotifications)
        {
            return await BuildSerNotificationRequest(userNotifications, false);
        }

        private async Task<SerNotificationRequest> BuildSerNotificationRequest(bool userNotifications, bool allEvents)
        {
            // With userNotifications true the request carries only that flag and no situation
            // types, so allEvents has no effect.
            SerNotificationRequest request = new SerNotificationRequest();
            request.UserNotification = userNotifications;
            if (!userNotifications)
            {
                if (allEvents)
                {
                    // With allEvents, every situation type the system reports is requested.
                    var situationTypes = await this._system.GetAllSituationsAsync();
                    foreach (var sitType in situationTypes)
                    {
                        request.SituationTypes.Add(sitType);
                    }
                }
                else
                {
                    // Otherwise a fixed list of client push, device, monitor, data source,
                    // situation, alarm, access door and member types is requested.
                    request.SituationTypes = new List<string>();
                    request.SituationTypes.Add("system/client_push");
                    request.SituationTypes.Add("system/client_push_ack");
                    request.SituationTypes.Add("system/device_online");
                    request.SituationTypes.Add("system/device_offline");
                    request.SituationTypes.Add("admin/monitorwall_added");
                    request.SituationTypes.Add("admin/monitorwall_removed");
                    request.SituationTypes.Add("admin/monitorwall_modified");
                    request.SituationTypes.Add("system/monitorwallselections_modified");
                    request.SituationTypes.Add("admin/monitor_added");
                    request.SituationTypes.Add("admin/monitor_removed");
                    request.SituationTypes.Add("admin/monitor_modified");
                    request.SituationTypes.Add("admin/monitor_cell_modified");
                    request.SituationTypes.Add("system/device_status_initialized");
                    request.SituationTypes.Add("system/device_status_unauthenticated");
                    request.SituationTypes.Add("admin/device_added");
                    request.SituationTypes.Add("admin/device_modified");
                    request.SituationTypes.Add("admin/device_removed");
                    request.SituationTypes.Add("admin/device_commissioned");
                    request.SituationTypes.Add("admin/device_decommissioned");
                    request.SituationTypes.Add("admin/device_assigned");
                    request.SituationTypes.Add("admin/device_unassigned");
                    request.SituationTypes.Add("system/data_source_online");
                    request.SituationTypes.Add("system/data_source_offline");
                    request.SituationTypes.Add("admin/data_source_modified");
                    request.SituationTypes.Add("admin/situation_added");
                    request.SituationTypes.Add("admin/situation_modified");
                    request.SituationTypes.Add("admin/situation_removed");
                    request.SituationTypes.Add("system/alarm_active");
                    request.SituationTypes.Add("system/alarm_inactive");
                    request.SituationTypes.Add("system/access_door_closed");
                    request.SituationTypes.Add("system/access_door_faulted");
                    request.SituationTypes.Add("system/access_door_forced");
                    request.SituationTypes.Add("system/access_door_locked");
                    request.SituationTypes.Add("system/access_door_opened");
                    request.SituationTypes.Add("system/access_door_propped");
                    request.SituationTypes.Add("system/access_door_unknown");
                    request.SituationTypes.Add("system/access_door_unlocked");
                    request.SituationTypes.Add("system/member_online");
                    request.SituationTypes.Add("system/member_offline");
                    // The type of each situation from GetSituationsWithDataSourceIdAsync is
                    // appended after the fixed list; duplicates are not removed.
                    var situations = await this._system.GetSituationsWithDataSourceIdAsync();
                    foreach (var situation in situations)
                    {
                        request.SituationTypes.Add(situation.SituationType);
                    }
                }
            }

            return request;
        }

        /// <summary>
        /// Adds an client event.
        /// </summary>
        /// <param name="newEvent">The event.</param>
        /// <returns></returns>
        public Task<bool> AddClientEvent(ISerNewEvent newEvent)
        {
            // add the new resource
            return this.AddNewResource(this._system.Client,
                                        newEvent,
                                        ADD_CLIENT_EVENT_LINK,
                                        () =>
                                        {
                                            // The permission check is passed as a delegate, so it
                                            // runs only if and when the base method invokes it.
                                            return this.HasAddClientEventPermission();
                                        });
        }

        public async Task<bool> HasAddClientEventPermission()
        {
            return await this.HasPermission<SerEvents>(this._system.Client, this._system.Links, ADD_CLIENT_EVENT_LINK, "/dranetia/rel/events");
        }

        /// <summary>
        /// Same as AddClientEvent but posts through the second client event link and checks that
        /// link's permission.
        /// </summary>
        public Task<bool> AddClientEvent2(ISerNewEvent newEvent)
        {
            return this.AddNewResource(this._system.Client,
                                        newEvent,
                                        ADD_CLIENT_EVENT2_LINK,
                                        () =>
                                        {
                                            return this.HasAddClientEvent2Permission();
                                        });
        }

        public async Task<bool> HasAddClientEvent2Permission()
        {
            return await this.HasPermission<SerEvents>(this._system.Client, this._system.Links, ADD_CLIENT_EVENT2_LINK, "/dranetia/rel/events");
        }

        /// <summary>
        /// Looks an event up by sending its ID as the id query parameter and taking the first item.
        /// Returns null when the events link is missing, the query fails, no item comes back or
        /// anything throws.
        /// </summary>
        public async Task<ISerEvent> GetEventAsync(string eventId)
        {
            try
            {
                Dictionary<string, string> queryParams = new Dictionary<string, string>();
                queryParams.Add("id", eventId);

                SerEvents serEvents = await this.QuerySerEvents(queryParams);

                // Null-conditional access covers both a null result from QuerySerEvents and a null
                // Items list.
                SerEvent e = serEvents?.Items?.FirstOrDefault();
                if (e != null)
                {
                    // As in paging, both Client and System are set here.
                    e.Client = _system.Client;
                    e.System = _system;

                    if (e.EmbeddedResources?.SourceDevice != null)
                    {
                        e.EmbeddedResources.SourceDevice.Client = _system.Client;
                    }

                    return e;
                }
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }
            return null;
        }

        /// <summary>
        /// This function will return only one situation based on the provided situation parameters.
        /// </summary>
        /// <param name="situationType">The situation type to retrieve.</param>
        /// <param name="sourceId">The source device to filter based on.</param>
        /// <returns></returns>
        public async Task<Dranetia.Serenity.Interfaces.ISerSituation> GetSituationByType(string situationType, string sourceId = "")
        {
            // A null, empty or whitespace type throws ArgumentException; an empty sourceId just
            // leaves the source device filter off.
            if (string.IsNullOrWhiteSpace(situationType))
            {
                throw new ArgumentException();
            }

            Dictionary<string, string> queryParams = new Dictionary<string, string>() { { "type", situationType } };
            if (!string.IsNullOrWhiteSpace(sourceId))
            {
                queryParams["source_device_id"] = sourceId;
            }

            IList<ISerSituation> situations = await _system.GetSituationsAsync(queryParams);
            if (situations != null && situations.Count > 0)
            {
                if (situations.Count > 1)
                {
                    // More than one result is only warned about; the selection below still filters
                    // by type.
                    Log.WarnFormat1("The system returned {0} situations. Taking the first.", situations.Count);
                }

                // Returns the first non-null situation whose SituationType equals situationType
                // exactly (ordinal, case-sensitive); null items and items without a type are
                // logged and skipped, and null is returned when none match.
                return situations.FirstOrDefault(x =>
                {
                    if (x == null)
                    {
                        Log.Warn("The situation returned was null for situation type '" + situationType + "' and source device '" + sourceId + "'.");
                        return false;
                    }

                    if (x.SituationType == null)
                    {
                        Log.Warn(string.Format("Situation is missing the SituationType required field. Situation: {0}", x));
                        return false;
                    }
                    return x.SituationType.Equals(situationType);
                });
            }
            return null;
        }

        /// <summary>
        /// Delegates to the base check with the ack link and the events collection link.
        /// </summary>
        public async Task<bool> HasAckPermission()
        {
            return await HasPermission<SerEvents>(this._system.Client, this._system.Links, "/dranetia/rel/ack", "/dranetia/rel/events");
        }

        /// <summary>
        /// return bool: returns whether it succeeded or not but there may have been events that failed.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> AcknowledgeAll()
        {
            try
            {
                // Only the collection's ack link is read from this result, so a page size of 0 is
                // passed; the same ack_needed or silenced filter as the retroactive query applies.
                SerEvents serEvents = await this.QuerySerEvents(GetRetroactiveWebSocketEventsQueryParams(0));

                if (serEvents != null)
                {
                    Option<string> ackLink = serEvents.GetLink("/dranetia/rel/ack");
                    if (ackLink.HasValue)
                    {
                        // The body in the request doesn't matter. All events with ack_state 'ack_needed' or 'silenced' are acknowledged if the request succeeds.
                        SerEventAck serEventAck = new SerEventAck();
                        // True only when the server accepts the request, which still does not
                        // mean that every event was acknowledged.
                        var response = await _system.Client.PostSerenityResourceAsync(ackLink.Value, serEventAck);
                        return response != null && response.IsSuccessStatusCode;
                    }
                    else
                    {
                        // there were no events that needed to be acknowledged
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }

            // False also when the query failed and returned null or something threw.
            return false;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Single unpaged GET of the events collection with the given query; returns null when the
        /// events link is missing or the request throws.
        /// </summary>
        private async Task<SerEvents> QuerySerEvents(Dictionary<string, string> queryParams)
        {
            string eventsLink;
            if (_system.Links.TryGetValue("/dranetia/rel/events", out eventsLink))
            {
                try
                {
                    return await _system.Client.GetSerenityResourceAsync<SerEvents>(eventsLink, queryParams);
                }
                catch (Exception ex)
                {
                    Log.DebugException(ex);
                }
            }
            return null;
        }

        #endregion Private Methods

    }
}
