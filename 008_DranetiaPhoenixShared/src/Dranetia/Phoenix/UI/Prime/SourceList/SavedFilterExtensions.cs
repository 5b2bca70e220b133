/*
 * Counts the criteria set on a saved filter and checks whether its search text is empty. The model
 * overloads hand the wrapped filter to the raw-filter overloads, and they return 0 when the model
 * wraps none.
 */
using Dranetia.Serenity.Interfaces.Custom;
using System.Linq;

namespace Dranetia.Phoenix.UI.Prime.SourceList
{
    public static class SavedFilterExtensions
    {
        /// <summary>
        /// Only the search text is checked, so a filter that has tags or status criteria but no
        /// text still counts as empty here.
        /// </summary>
        public static bool IsEmpty(this SavedFilterModel filter)
        {
            return filter == null
                || string.IsNullOrEmpty(filter.FilterText);
        }

        /// <summary>
        /// The model itself must not be null; only a missing wrapped filter is handled.
        /// </summary>
        public static int StatusCount(this SavedFilterModel filter)
        {
            if (filter.SerSavedFilter == null)
            {
                return 0;
            }

            return StatusCount(filter.SerSavedFilter);
        }

        public static int TagCount(this SavedFilterModel filter)
        {
            if (filter.SerSavedFilter == null)
            {
                return 0;
            }

            return TagCount(filter.SerSavedFilter);
        }

        public static int StatusCount(this ISerSavedFilter filter)
        {
            // Each of the six numeric criteria counts once when it is above zero, so the result
            // runs from 0 to 7; e.g. StatusFilter 2 and TypeFilter 1 give 2.
            var count = filter != null ? new[]
                    {
                        filter.StatusFilter,
                        filter.OnScreenFilter,
                        filter.StreamingFilter,
                        filter.RecordingFilter,
                        filter.TypeFilter,
                        filter.OnboardStorageFilter
                    }.Count(n => n > 0) : 0;
            // A site ID adds one more unless it is empty or the all-sites value.
            if (filter != null && !string.IsNullOrEmpty(filter.SiteIdFilter) && filter.SiteIdFilter != SavedFilterHelper.ALL_SITES_FILTER_ID)
            {
                count++;
            }
            return count;
        }

        public static int TagCount(this ISerSavedFilter filter)
        {
            if (filter == null || filter.TagIDs == null)
            {
                return 0;
            }
            // Duplicate tag IDs are counted each time they appear.
            return filter.TagIDs.Count;
        }
    }
}
