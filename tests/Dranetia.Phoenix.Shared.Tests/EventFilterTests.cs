/*
 * Tests the event filter extension methods one rule at a time: status flags, severity range, user,
 * source list, category, situation and date range. Each event comes from the Event helper, which
 * fixes its type, time, device and ids. Each assertion picks inputs on either side of a rule.
 */
using System;
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Shared.EventViewer.Extensions;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Xunit;

namespace Dranetia.Phoenix.Shared.Tests
{
    /// <summary>
    /// The rules by which the event list shows the events it holds (the view model's EventsView filter).
    /// </summary>
    public class EventFilterTests
    {
        /// <summary>
        /// Fills an event through UpdateProperties with type "system/device_offline", device
        /// "dev-1" named "Recorder 1", data source "ds-1", id "e-1" and a 10:00 UTC time; only the
        /// values the filters read change per call.
        /// </summary>
        private static EventViewerEventModel Event(string ackState, int severity = 5, string user = null, string dataSourceName = null)
        {
            var evt = new EventViewerEventModel();
            evt.UpdateProperties(false, false, false, "system/device_offline", "Device offline", severity, user, null, ackState, DateTime.MinValue,
                "ds-1", dataSourceName, new DateTime(2024, 1, 1, 10, 0, 0, DateTimeKind.Utc), "Recorder 1", "e-1", null, null, null, "dev-1");
            return evt;
        }

        [Fact]
        public void StatusSeverityAndUserRules()
        {
            // With every flag off a silenced event passes; the next cases expect an auto-acked
            // event to pass with only the third flag set and an ack_needed event to fail with all
            // flags but the first.
            Assert.True(Event("silenced").FilterStatus(false, false, false, false));
            Assert.True(Event("auto_acked").FilterStatus(false, false, true, false));
            Assert.False(Event("ack_needed").FilterStatus(false, true, true, true));
            Assert.True(Event("silenced").FilterStatus(true, true, false, false));

            // The view's severity is 11 - the server's, and both bounds are inclusive.
            Assert.True(Event("acked", severity: 3).FilterSeverity(8, 8));
            Assert.False(Event("acked", severity: 3).FilterSeverity(1, 7));

            // With the second argument true, "Admin@local" matches "admin" despite case and the
            // "@local" part; with false, "operator" does not match, and a null user filter fails
            // an event that has no user.
            Assert.True(Event("acked", user: "Admin@local").FilterUser("admin", true));
            Assert.False(Event("acked", user: "operator").FilterUser("admin", false));
            Assert.False(Event("acked").FilterUser(null, true));
        }

        [Fact]
        public void SourceCategoryAndTimeRules()
        {
            // The source list passes when it is empty, when it holds the event's device, or when
            // it holds a data source named "Camera 1" on that device; another camera on the same
            // device or another device fails.
            var evt = Event("acked", dataSourceName: "Camera 1");
            Assert.True(evt.FilterSourceText(new List<EventSourceModel>()));
            Assert.True(evt.FilterSourceText(new List<EventSourceModel> { new EventSourceModel("Recorder 1", "127.0.0.1", "dev-1") }));
            Assert.True(evt.FilterSourceText(new List<EventSourceModel> { new EventSourceModel("Camera 1", "127.0.0.1", "1", "dev-1") }));
            Assert.False(evt.FilterSourceText(new List<EventSourceModel> { new EventSourceModel("Camera 2", "127.0.0.1", "2", "dev-1") }));
            Assert.False(evt.FilterSourceText(new List<EventSourceModel> { new EventSourceModel("Recorder 2", "127.0.0.2", "dev-2") }));

            // A category whose value is null passes every event; "external" fails, since the
            // event's type starts with "system".
            Assert.True(evt.FilterCategory(new ValueModel<string>(null, "All")));
            Assert.False(evt.FilterCategory(new ValueModel<string>("external", "External")));
            Assert.False(evt.FilterSituation(new ValueModel<string>("system", "System"), new ValueModel<string>("system/device_online", "Online")));

            // The event lies at 10:00 UTC on that day, so an open-ended range from midnight holds
            // it and a range ending at 09:00 does not.
            var day = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Assert.True(evt.FilterDateRange(new DateTimeRangeNullable(day, null)));
            Assert.False(evt.FilterDateRange(new DateTimeRangeNullable(day, day.AddHours(9))));
        }
    }
}
