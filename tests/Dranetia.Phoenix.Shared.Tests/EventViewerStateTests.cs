/*
 * Checks that EventViewerStateAdapter round-trips a state through its Serialize and Deserialize,
 * including the device ids and source models, and that text it cannot read yields a state with the
 * default sort and severity range.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Shared.EventViewer.Data;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Xunit;

namespace Dranetia.Phoenix.Shared.Tests
{
    /// <summary>
    /// The filter and sort state a host saves and gives back to the event viewer (ApplyState).
    /// </summary>
    public class EventViewerStateTests
    {
        [Fact]
        public void TheStateRoundTripsAndUnreadableTextGivesTheDefaults()
        {
            var adapter = new EventViewerStateAdapter(new ConsoleLogger());
            var state = new EventViewerStateModel
            {
                NeedsAttention = true, StartSeverityRange = 3, EndSeverityRange = 7, SituationCategory = "system", SortDirection = "Ascending",
                DeviceIds = new List<string> { "dev-1" }, EventSourceModels = new List<EventSourceModel> { new EventSourceModel("Camera 1", "127.0.0.1", "1", "dev-1") }
            };

            // The state passes through its serialized text before each field is compared.
            var copy = adapter.Deserialize(adapter.Serialize(state));

            Assert.True(copy.NeedsAttention);
            Assert.Equal((3, 7), (copy.StartSeverityRange, copy.EndSeverityRange));
            Assert.Equal(("system", "Ascending"), (copy.SituationCategory, copy.SortDirection));
            Assert.Equal(new[] { "dev-1" }, copy.DeviceIds);
            // The four-argument EventSourceModel is read back as a data source.
            Assert.Equal(GroupType.DataSource, copy.EventSourceModels.Single().Type);

            // Text that cannot be parsed does not throw; it gives the defaults of sort by
            // FriendlyTime, descending, and severity 1 to 10.
            var fallback = adapter.Deserialize("<not a state");
            Assert.Equal(("FriendlyTime", "Descending", 1, 10), (fallback.SortType, fallback.SortDirection, fallback.StartSeverityRange, fallback.EndSeverityRange));
        }
    }
}
