/*
 * Tests EventViewerDataAdapter and CellEventViewerDataAdapter against StandInServer. LoggedInAsync
 * authenticates and loads the lists before any query. GetEvents turns an EventViewerStateModel
 * into a server query, with true for a new search and false for the next page. The event actions
 * change an event's ack state on the server and in the model. ListenForEvents raises EventReceived
 * for events created afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Phoenix.Shared.EventViewer.Services;
using Dranetia.Phoenix.Shared.Util;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Transport;
using HttpClientFactory = Dranetia.Phoenix.Common.Networking.HttpClientFactory;
using Xunit;

namespace Dranetia.Phoenix.Shared.Tests
{
    /// <summary>
    /// The standalone event viewer's data side against the video-server stand-in: it logs in with the
    /// host's token, loads the lists and events, filters and sorts through the server query, acts on
    /// events and listens on the event websocket.
    /// </summary>
    public class EventViewerDataAdapterTests
    {
        /// <summary>
        /// Authenticates with the connected system StandInServer hands out and then loads the
        /// situation, category and user lists; the first test reads those lists, so the helper
        /// fills them before returning the adapter. EventViewerTextTests uses this helper as well.
        /// </summary>
        internal static async Task<EventViewerDataAdapter> LoggedInAsync(StandInServer server)
        {
            var adapter = new EventViewerDataAdapter(new ConsoleLogger());
            Assert.True(await adapter.Authenticate(await server.ConnectedSystemAsync(), null, null));
            await adapter.LoadLists();
            return adapter;
        }

        [Fact]
        public async Task LoadsTheListsAndTheEventsNewestFirst()
        {
            using (var server = new StandInServer())
            {
                var adapter = await LoggedInAsync(server);

                // The category and user lists start with a null entry before the values taken from
                // the server.
                Assert.Equal(new[] { "external/door_forced", "system/device_offline" }, adapter.Situations.Select(s => s.SituationType));
                Assert.Equal(new[] { null, "external", "system" }, adapter.SituationCategories.Select(c => c.Value));
                Assert.Equal(new[] { null, "admin", "operator" }, adapter.Users.Select(u => u.Value));

                // Newest first: e-2 comes before e-1.
                var events = await adapter.GetEvents(new EventViewerStateModel(), true);
                Assert.Equal(new[] { "e-2", "e-1" }, events.Select(e => e.EventId));
                var offline = events[1];
                Assert.Equal("ack_needed", offline.AckState);
                // FriendlySeverity 8 is the server's severity 3 on the reversed scale, 11 - 3.
                Assert.Equal(8, offline.FriendlySeverity);
                Assert.Equal("ds-1", offline.DataSourceId);
                Assert.Equal("127.0.0.1", offline.Ip);
            }
        }

        [Fact]
        public async Task TheFiltersAndTheSortNarrowTheServerQuery()
        {
            using (var server = new StandInServer())
            {
                // e-3 adds a third severity and ack state: server severity 2, which is 9 on the
                // view's scale, and no_ack_needed.
                await server.PostEventAsync("{\"id\":\"e-3\",\"situation_type\":\"system/device_offline\",\"severity\":2,\"ack_state\":\"no_ack_needed\",\"time\":\"2024-01-01T12:00:00.000Z\"}");
                var adapter = await LoggedInAsync(server);

                // Every query passes true, so each one is a new search that does not continue the
                // paging of the one before.
                async Task<string[]> Ids(EventViewerStateModel state) => (await adapter.GetEvents(state, true)).Select(e => e.EventId).ToArray();

                // Only e-1 needs attention, while e-2 and e-3 come back for Acknowledged together
                // with NoActionNeeded.
                Assert.Equal(new[] { "e-1" }, await Ids(new EventViewerStateModel { NeedsAttention = true }));
                Assert.Equal(new[] { "e-3", "e-2" }, await Ids(new EventViewerStateModel { Acknowledged = true, NoActionNeeded = true }));
                // The severity scale of the view runs opposite to the server's: 10 is the server's 1.
                Assert.Equal(new[] { "e-2" }, await Ids(new EventViewerStateModel { StartSeverityRange = 10 }));
                // The view severities are e-1 8, e-2 10 and e-3 9, so a start of 10 keeps only e-2
                // and an end of 8 keeps only e-1.
                Assert.Equal(new[] { "e-1" }, await Ids(new EventViewerStateModel { EndSeverityRange = 8 }));
                Assert.Equal(new[] { "e-2" }, await Ids(new EventViewerStateModel { User = "admin" }));
                Assert.Equal(new[] { "e-2" }, await Ids(new EventViewerStateModel { SituationCategory = "external" }));
                Assert.Equal(new[] { "e-3", "e-1" }, await Ids(new EventViewerStateModel { SituationCategory = "system", SituationName = "system/device_offline" }));
                Assert.Equal(new[] { "e-1" }, await Ids(new EventViewerStateModel { EndDateTimeFilter = new DateTime(2024, 1, 1, 10, 30, 0, DateTimeKind.Utc) }));
                // Ascending time order is e-1, e-2, e-3; sorting on FriendlySeverity with the
                // default descending direction gives 10, 9, 8, that is e-2, e-3, e-1.
                Assert.Equal(new[] { "e-1", "e-2", "e-3" }, await Ids(new EventViewerStateModel { SortDirection = "Ascending" }));
                Assert.Equal(new[] { "e-2", "e-3", "e-1" }, await Ids(new EventViewerStateModel { SortType = "FriendlySeverity" }));
            }
        }

        [Fact]
        public async Task TheSourceSearchFindsDevicesAndCameras()
        {
            using (var server = new StandInServer())
            {
                var adapter = await LoggedInAsync(server);

                // The lower-case "recorder" finds the device "dev-1".
                Assert.Equal(new[] { "dev-1" }, (await adapter.GetDevices("recorder")).Select(d => d.Id));
                // One search text returns four data sources, and the truncation flag stays false
                // for this result.
                Assert.Equal(new[] { "ds-1", "ds-10", "ds-11", "ds-12" }, (await adapter.GetDataSources("Camera 1")).Select(d => d.ID));
                Assert.Equal("dev-1", (await adapter.GetDataSources("Camera 2")).Single().DeviceId);
                Assert.False(adapter.IsDataSourcesSearchResultTruncated);
            }
        }

        [Fact]
        public async Task TheCellAdapterUsesTheHostsSystemAndListsOneCamerasEvents()
        {
            using (var server = new StandInServer())
            {
                // The cell adapter gets its system from the SecurityManager, so a client is logged
                // in directly and its system handed over; Authenticate then succeeds with an empty
                // ConnectedSystemModel.
                var client = await new SerClientFactory(new HttpClientFactory(), new SerenitySerializer())
                    .CreateClientAsync("127.0.0.1", "admin", "admin-pass", server.Port, false, "tests");
                var securityManager = new SecurityManager(null) { SerSystem = await client.GetSystemAsync() };
                var adapter = new CellEventViewerDataAdapter(securityManager, new ConsoleLogger());
                Assert.True(await adapter.Authenticate(new ConnectedSystemModel()));
                await adapter.LoadLists();

                // DeviceIds narrows the query to the events of "dev-1", which here is only e-1.
                var events = await adapter.GetEvents(new EventViewerStateModel { DeviceIds = new List<string> { "dev-1" } }, true);

                Assert.Equal(new[] { "e-1" }, events.Select(e => e.EventId));
            }
        }

        [Fact]
        public async Task AFollowingPageContinuesTheQuery()
        {
            using (var server = new StandInServer())
            {
                // 55 ack_needed events one minute apart; together with e-1, 56 events need
                // attention.
                for (var i = 0; i < 55; i++)
                {
                    await server.PostEventAsync($"{{\"situation_type\":\"system/device_offline\",\"severity\":3,\"ack_state\":\"ack_needed\",\"time\":\"2024-02-01T10:{i:00}:00.000Z\"}}");
                }

                var adapter = await LoggedInAsync(server);
                var state = new EventViewerStateModel { NeedsAttention = true };

                // The second call passes false, so it continues the first query rather than
                // starting again.
                var first = await adapter.GetEvents(state, true);
                var next = await adapter.GetEvents(state, false);

                // The first page holds 50 events and the following page the other 6 of the 56,
                // with no event on both.
                Assert.Equal(50, first.Count);
                Assert.Equal(6, next.Count);
                Assert.Empty(first.Select(e => e.EventId).Intersect(next.Select(e => e.EventId)));
                // e-1 has the oldest time, so newest-first order puts it last on the final page.
                Assert.Equal("e-1", next.Last().EventId);
            }
        }

        [Fact]
        public async Task SilenceUnsilenceAndAcknowledgeUpdateTheEvent()
        {
            using (var server = new StandInServer())
            {
                var adapter = await LoggedInAsync(server);
                var offline = (await adapter.GetEvents(new EventViewerStateModel { NeedsAttention = true }, true)).Single();

                // Each action awaits the server call and then updates the same model object, so
                // its AckState can be checked at once.
                await offline.Actions.SuppressAsync();
                Assert.Equal("silenced", offline.AckState);
                // InProgress is expected to be true after the event is silenced.
                Assert.True(offline.InProgress);

                await offline.Actions.UnSuppressAsync();
                Assert.Equal("ack_needed", offline.AckState);

                await offline.Actions.AcknowledgeAsync();
                Assert.Equal("acked", offline.AckState);
                // The acknowledged event is now returned by a query for acknowledged events.
                Assert.Contains("e-1", (await adapter.GetEvents(new EventViewerStateModel { Acknowledged = true }, true)).Select(e => e.EventId));
            }
        }

        [Fact]
        public async Task EventsArriveLiveOnTheEventWebsocket()
        {
            using (var server = new StandInServer())
            {
                var adapter = await LoggedInAsync(server);
                var received = new TaskCompletionSource<EventViewerEventModel>();
                // TrySetResult because more than one event can arrive; only the first one is kept.
                adapter.EventReceived += (sender, e) => received.TrySetResult(e);

                // ListenForEvents returns true for the connection request; the loop below covers
                // the time before the socket opens.
                Assert.True(await adapter.ListenForEvents());
                // The manager reports the connection when it asks for it, before the socket is open: events
                // created before then are not sent, so one is created each second until one arrives.
                for (var i = 0; i < 10 && !received.Task.IsCompleted; i++)
                {
                    await server.PostEventAsync($"{{\"id\":\"e-live-{i}\",\"situation_type\":\"external/door_forced\",\"severity\":1,\"ack_state\":\"ack_needed\",\"time\":\"2024-03-01T10:00:00.000Z\"}}");
                    await Task.WhenAny(received.Task, Task.Delay(TimeSpan.FromSeconds(1)));
                }

                // Server severity 1 shows as 10 on the view's scale.
                Assert.StartsWith("e-live-", received.Task.Result.EventId);
                Assert.Equal(10, received.Task.Result.FriendlySeverity);
                adapter.Logout();
            }
        }
    }
}
