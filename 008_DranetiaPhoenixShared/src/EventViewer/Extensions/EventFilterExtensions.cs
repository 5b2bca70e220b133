/*
 * Provides one predicate per filter dimension for event viewer events, each returning true when
 * the event should stay visible. Each filter treats an unset or empty criterion as "allow all", so
 * callers can combine them with AND without special-casing missing selections.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Common.Extensions;
    using Dranetia.Phoenix.Common.Model;
    using Dranetia.Phoenix.Shared.EventViewer.Models;

    /// <summary>
    /// Extension methods for EventViewerEventModel to perform event filtering
    /// </summary>
    public static class EventFilterExtensions
    {
        public static bool FilterDateRange(this EventViewerEventModel evt, DateTimeRangeNullable dateTimeRange)
        {
            // null allows anything
            if (dateTimeRange == null || !dateTimeRange.IsValid || !dateTimeRange.Start.HasValue || !dateTimeRange.End.HasValue)
            {
                return true;
            }

            // Both bounds are converted to UTC and compared inclusively against FriendlyTime.
            return evt.FriendlyTime >= dateTimeRange.Start.Value.ToUniversalTime()
                && evt.FriendlyTime <= dateTimeRange.End.Value.ToUniversalTime();
        }

        public static bool FilterStatus(this EventViewerEventModel evt, bool showNeedsAttn, bool showInProgress, bool showAcked, bool showNoActionNeeded)
        {
            // none selected is same as all selected
            if (!(showNeedsAttn || showInProgress || showAcked || showNoActionNeeded))
            {
                return true;
            }

            string state = evt.AckState;

            // When any flag is set, an event passes if its state matches at least one selected
            // group. Acked covers both manual and automatic acknowledgement, and In Progress
            // corresponds to the silenced state.
            if (showAcked && (state == "acked" || state == "auto_acked"))
            {
                return true;
            }

            if (showNeedsAttn && state == "ack_needed")
            {
                return true;
            }

            if (showInProgress && state == "silenced")
            {
                return true;
            }

            if (showNoActionNeeded && state == "no_ack_needed")
            {
                return true;
            }

            // default - must not match any filter...
            return false;
        }

        public static bool FilterSeverity(this EventViewerEventModel evt, int start, int end)
        {
            // Inclusive on both ends: start 2 and end 4 admit severities 2, 3 and 4, and start
            // greater than end admits nothing.
            bool result = evt.FriendlySeverity >= start
                && evt.FriendlySeverity <= end;

            return result;
        }

        public static bool FilterUser(this EventViewerEventModel evt, string specificUser, bool userEventsOnly)
        {
            // no user restriction
            if (!userEventsOnly && string.IsNullOrWhiteSpace(specificUser))
            {
                return true;
            }

            bool result = true;

            // A specific user takes precedence over userEventsOnly and is matched
            // case-insensitively with the invariant culture.
            if (!string.IsNullOrWhiteSpace(specificUser))
            {
                result = string.Equals(evt.FriendlyUsername, specificUser, System.StringComparison.InvariantCultureIgnoreCase);
            }
            else if (userEventsOnly && string.IsNullOrWhiteSpace(evt.FriendlyUsername))
            {
                result = false;
            }

            return result;
        }

        public static bool FilterCategory(this EventViewerEventModel evt, ValueModel<string> category)
        {
            if (category == null || category.Value == null)
            {
                return true;
            }

            // Ordinal, case-sensitive comparison.
            return string.Equals(evt.SituationCategory, category.Value);
        }

        public static bool FilterSituation(this EventViewerEventModel evt, ValueModel<string> category, ValueModel<string> situation)
        {
            // The category only has to be present; the match itself uses the situation value
            // alone.
            if (category == null || category.Value == null || situation == null || situation.Value == null)
            {
                return true;
            }

            return string.Equals(evt.SituationType, situation.Value);
        }

        public static bool FilterSourceText(this EventViewerEventModel evt, IList<EventSourceModel> eventSourceModels)
        {
            // An empty source list disables source filtering.
            if (!(eventSourceModels.Any()))
            {
                return true;
            }

            List<EventSourceModel> getSourceList =
                    eventSourceModels.Where(e => e.DeviceId.Equals(evt.SourceDeviceId)).ToList();

            // A selected entry of type Device for this device admits every event from it, whatever
            // its data source name.
            if (getSourceList.Any(e => e.Type == GroupType.Device))
            {
                return true;
            }

            // Otherwise the event passes only if a selected entry for the same device has a name
            // exactly equal to the event's data source name.
            if (!evt.DataSourceName.IsNullOrWhitespace() &&
                getSourceList.Any(e => e.Name.Equals(evt.DataSourceName)))
            {

                return true;
            }

            return false;
        }
    }
}
