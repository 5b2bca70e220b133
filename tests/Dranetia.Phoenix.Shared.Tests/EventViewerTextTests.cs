/*
 * Tests the text an event model produces from StandInServer data: the copied details lines and the
 * status of an acknowledged event. A model built by hand checks a notifying event whose details
 * hold a property with a null value. The last test reads the assembly's compiled resources for the
 * theme.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Xunit;

namespace Dranetia.Phoenix.Shared.Tests
{
    /// <summary>
    /// The texts an event shows (its copied details and its status line) are filled from the video-server
    /// stand-in's data, and the views find their theme in the built assembly.
    /// </summary>
    public class EventViewerTextTests
    {
        /// <summary>
        /// Logs in through the shared helper, runs the query and takes the one event with the given
        /// id; Single throws if there is none or more than one.
        /// </summary>
        private static async Task<EventViewerEventModel> EventAsync(StandInServer server, string id, EventViewerStateModel state)
        {
            var adapter = await EventViewerDataAdapterTests.LoggedInAsync(server);
            return (await adapter.GetEvents(state, true)).Single(e => e.EventId == id);
        }

        [Fact]
        public async Task TheDetailsTextHoldsTheEventsValues()
        {
            using (var server = new StandInServer())
            {
                var offline = await EventAsync(server, "e-1", new EventViewerStateModel { NeedsAttention = true });

                // Each line of the details text is a label, a space and a value; the expected
                // labels are the resource key names as they come out in this test run.
                var lines = offline.GetDetailsText().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                Assert.Contains("EventViewerItemDetailsTypeLabel Device offline", lines);
                Assert.Contains("EventViewerItemDetailsStatusLabel AckState_AckNeeded", lines);
                // The time is shown in local time, so the expected line depends on the machine's
                // time zone.
                Assert.Contains("EventViewerItemDetailsTimeLabel " + new DateTime(2024, 1, 1, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), lines);
                Assert.Contains("EventViewerItemDetailsNameLabel Recorder 1", lines);
                // The server's severity 3 on the view's opposite scale.
                Assert.Contains("EventViewerItemDetailsSeverityLabel 8", lines);
            }
        }

        [Fact]
        public async Task AnAcknowledgedEventsStatusHoldsTheTimeAndTheUser()
        {
            using (var server = new StandInServer())
            {
                await server.PostEventAsync("{\"id\":\"e-3\",\"situation_type\":\"external/door_forced\",\"severity\":1,\"ack_state\":\"acked\",\"ack_user\":\"operator@LOCAL\",\"ack_time\":\"2024-01-01T11:05:00.000Z\",\"time\":\"2024-01-01T11:00:00.000Z\"}");

                var acked = await EventAsync(server, "e-3", new EventViewerStateModel { Acknowledged = true });

                // The status shows the ack time as a local short time and the user without the
                // "@LOCAL" part, after the ack-time label key.
                var time = new DateTime(2024, 1, 1, 11, 5, 0, DateTimeKind.Utc).ToLocalTime().ToShortTimeString();
                Assert.Equal($"EventAckTimeAndByLabel {time} operator", acked.Status);
            }
        }

        [Fact]
        public void ANotifyingEventWithAnEmptyPropertyShowsItsDetails()
        {
            var evt = new EventViewerEventModel();
            // The first flag is set and the details dictionary holds "note" with a null value.
            evt.UpdateProperties(true, false, false, "system/device_offline", "Device offline", 3, null, null, "ack_needed", DateTime.MinValue,
                null, null, DateTime.MinValue, "Recorder 1", "e-1", null, null, new Dictionary<string, object> { { "note", null } }, "dev-1");

            // The fourth details entry must not show the "NoNotification" text, and the property
            // with the null value is left out of the details text.
            Assert.DoesNotContain("NoNotification", evt.EventDetails[3].Value);
            Assert.DoesNotContain("note", evt.GetDetailsText());
        }

        [Fact]
        public void TheAssemblyHoldsItsThemeWhereThePackUriAndThemeInfoLook()
        {
            var assembly = typeof(EventViewerEventModel).Assembly;
            // A WPF build puts the compiled XAML in the "g.resources" manifest resource, so the
            // theme has to be listed there as "themes/generic.baml" for the pack URI and the theme
            // lookup to find it.
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("Dranetia.Phoenix.Shared.g.resources")))
            {
                Assert.Contains("themes/generic.baml", reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));
            }
        }
    }
}
