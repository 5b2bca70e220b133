/*
 * Builds the display names for saved filters and converts between the stored filter list and the
 * rows of the saved-filter menu. Both directions drop filters that set no criteria. Both pad to
 * MAX_FILTER_COUNT slots: with placeholder rows when building the menu, and with new blank filters
 * when converting back. The name builders use the counts from SavedFilterExtensions to choose one
 * of the resource templates. Each template receives the quoted text, the tag count and the status
 * count as arguments 0, 1 and 2.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Phoenix.UI.Prime.SourceList
{
    public static class SavedFilterHelper
    {
        /// <summary>
        /// A site ID equal to this value means no site restriction, so StatusCount, LoadFilters and
        /// ConvertToSerSavedFilterList treat it like an empty site ID.
        /// </summary>
        public const string ALL_SITES_FILTER_ID = "0";
        /// <summary>
        /// This is a mutable static field rather than a constant, so changing it changes the
        /// padding in both LoadFilters and ConvertToSerSavedFilterList.
        /// </summary>
        public static int MAX_FILTER_COUNT = 10;
        public static int DEFAULT_FILTER_COUNT = 3;

        public static string Truncate(string value, int maxLength)
        {
            if (!string.IsNullOrEmpty(value) && (value.Length > maxLength))
            {
                // The kept part plus the four-character suffix `..."` is exactly maxLength long.
                // For example, a 20-character value with maxLength 15 keeps 11 characters. A
                // maxLength below 4 would give Substring a negative length and throw.
                return value.Substring(0, maxLength - 4) + "...\"";
            }

            return value;
        }

        /// <summary>
        /// Gives the short menu name: the quoted search text cut to 15 characters, followed by the
        /// tag and status counts when there is room.
        /// </summary>
        public static string GenerateFilterName(ISerSavedFilter filter)
        {
            var name = "";

            const int maxLength = 15;

            if (filter.FilterText != null && filter.FilterText.Length > 0)
            {
                name += "\"" + filter.FilterText + "\"";
                // The quotes are added before truncation, so they count toward the 15 characters.
                // A 14-character text becomes 16 characters quoted, which is cut to its first 11
                // characters plus `..."`.
                name = Truncate(name, maxLength);
            }

            var tagCount = filter.TagCount();
            var statusCount = filter.StatusCount();
            // A filter with no text, no status criteria and no tags gets the fixed empty-filter
            // label instead of a template.
            if ((name.Length == 0) && (statusCount == 0) && (tagCount == 0))
            {
                name = PhoenixStrings.EmptyFilter;
            }
            else
            {
                string format = string.Empty;
                // A name of 15 or more characters is either truncated or a quoted text of 13
                // characters. Either way it uses the short template, which is meant to leave the
                // counts out.
                if (name.Length >= maxLength)
                {
                    format = PhoenixStrings.SavedFilterNameShortTemplate; // new truncated filter text, don't append tag/status
                }
                else
                {
                    // The four branches cover every combination of one or fewer versus more than
                    // one, so a template is always chosen. For example, 3 tags and 1 status
                    // criterion select the Tags_State template.
                    if ((tagCount <= 1) && (statusCount <= 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tag_State;
                    }
                    else if ((tagCount > 1) && (statusCount <= 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tags_State;
                    }
                    else if ((tagCount <= 1) && (statusCount > 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tag_States; 
                    }
                    else if ((tagCount > 1) && (statusCount > 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tags_States;
                    }
                }

                name = string.Format(format, name, tagCount, statusCount);
            }

            return name;
        }

        /// <summary>
        /// Feeds the tooltip and works like GenerateFilterName, except the text is never truncated.
        /// Here maxLength is only the length at which the short template is chosen, so a long
        /// search text appears in full.
        /// </summary>
        public static string GenerateFilterLongName(ISerSavedFilter filter)
        {
            var name = "";

            const int maxLength = 15;

            if (filter.FilterText != null && filter.FilterText.Length > 0)
            {
                name += "\"" + filter.FilterText + "\"";
            }

            var tagCount = filter.TagCount();
            var statusCount = filter.StatusCount();

            if ((name.Length == 0) && (statusCount == 0) && (tagCount == 0))
            {
                name = PhoenixStrings.EmptyFilter;
            }
            else
            {
                string format = string.Empty;
                if (name.Length >= maxLength)
                {
                    format = PhoenixStrings.SavedFilterNameShortTemplate; // new truncated filter text, don't append tag/status
                }
                else
                {
                    if ((tagCount <= 1) && (statusCount <= 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tag_State;
                    }
                    else if ((tagCount > 1) && (statusCount <= 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tags_State;
                    }
                    else if ((tagCount <= 1) && (statusCount > 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tag_States;
                    }
                    else if ((tagCount > 1) && (statusCount > 1))
                    {
                        format = PhoenixStrings.SavedFilterNameLongTemplate_Tags_States;
                    }
                }

                name = string.Format(format, name, tagCount, statusCount);
            }

            return name;
        }

        /// <summary>
        /// Builds the menu rows in a fixed order: the header, the Save Filter button and a
        /// separator; then the kept filters and the placeholder rows; then a separator and the
        /// Clear button. For example, 3 kept filters with both flags true give 3 + 3 + 7 + 2 = 15
        /// rows.
        /// </summary>
        public static List<SavedFilterModel> LoadFilters(IList<ISerSavedFilter> savedFilters, bool includeEmptyFilters = true, bool includeDefaultFilterItems = true)
        {
            var savedFilterModels = new List<SavedFilterModel>();

            // convert SER saved filters to UI saved filters
            SavedFilterModel savedFilterModel;

            // header

            if (includeDefaultFilterItems)
            {
                savedFilterModel = new SavedFilterModel(SavedFilterModelType.SavedFiltersHeader);
                savedFilterModels.Add(savedFilterModel);

                // save filter button

                savedFilterModel = new SavedFilterModel(SavedFilterModelType.SaveFilter);
                savedFilterModels.Add(savedFilterModel);

                // separator

                savedFilterModel = new SavedFilterModel(SavedFilterModelType.Separator);
                savedFilterModels.Add(savedFilterModel);
            }

            // saved filter buttons
            var count = 0;
            if (savedFilters != null)
            {
                // A filter is skipped only when all of its criteria are unset. That means every
                // numeric filter is zero or below, there is no text, the site is empty or
                // all-sites, and there are no tags. Elements of the list must not be null.
                var savedFiltersToAdd = savedFilters.Where(f =>
                    !(f.OnScreenFilter <= 0 && f.OnboardStorageFilter <= 0 && f.RecordingFilter <= 0 && f.StatusFilter <= 0 && f.StreamingFilter <= 0 &&
                    f.TypeFilter <= 0 && string.IsNullOrEmpty(f.FilterText) &&
                    (string.IsNullOrEmpty(f.SiteIdFilter) || f.SiteIdFilter == ALL_SITES_FILTER_ID) &&
                    (f.TagIDs == null || !f.TagIDs.Any()))
                );

                foreach (var serSavedFilter in savedFiltersToAdd)
                {
                    savedFilterModel = new SavedFilterModel(serSavedFilter);
                    savedFilterModels.Add(savedFilterModel);
                    count++;
                }
            }

            // fill in empty filters
            if (includeEmptyFilters)
            {
                // Placeholders fill the slots up to MAX_FILTER_COUNT. When there are already that
                // many filters or more, the bound is zero or negative and none are added.
                for (var i = 0; i < MAX_FILTER_COUNT - count; ++i)
                {
                    savedFilterModel = new SavedFilterModel(SavedFilterModelType.EmptyFilter);
                    savedFilterModels.Add(savedFilterModel);
                }
            }

            // clear saved filters button

            if (includeDefaultFilterItems)
            {
                // separator

                savedFilterModel = new SavedFilterModel(SavedFilterModelType.Separator);
                savedFilterModels.Add(savedFilterModel);

                savedFilterModel = new SavedFilterModel(SavedFilterModelType.ClearSavedFilters);
                savedFilterModels.Add(savedFilterModel);
            }

            return savedFilterModels;
        }

        /// <summary>
        /// Turns menu rows back into the filters to store, applying the same no-criteria test as
        /// LoadFilters. Row Type is not checked, so only the criteria decide which rows are kept.
        /// </summary>
        public static List<ISerSavedFilter> ConvertToSerSavedFilterList(this IList<SavedFilterModel> savedFilters, bool includeEmptyFilters = true)
        {
            var serSavedFilters = new List<ISerSavedFilter>();
            var count = 0;
            if (savedFilters != null)
            {
                var savedFiltersToAdd = savedFilters.Where(f =>
                    !(f.OnScreenFilter <= 0 && f.OnboardStorageFilter <= 0 && f.RecordingFilter <= 0 && f.StatusFilter <= 0 && f.StreamingFilter <= 0 && 
                    f.TypeFilter <= 0 && string.IsNullOrEmpty(f.FilterText) && 
                    (string.IsNullOrEmpty(f.SiteIdFilter) || f.SiteIdFilter == ALL_SITES_FILTER_ID) && 
                    (f.TagIDs == null || !f.TagIDs.Any()))
                );

                foreach (var serSavedFilterModel in savedFiltersToAdd)
                {
                    // The wrapped filter instance itself is added, so it is shared between the
                    // model and the returned list.
                    serSavedFilters.Add(serSavedFilterModel.SerSavedFilter);
                    count++;
                }
            }

            if (includeEmptyFilters)
            {
                // Padding starts at the kept count, so the result holds at least MAX_FILTER_COUNT
                // entries when padding is on, and exactly that many when no more than that many
                // were kept.
                for (var i = count; i < MAX_FILTER_COUNT; ++i)
                {
                    var serSavedFilter = new SerSavedFilter();
                    serSavedFilters.Add(serSavedFilter);
                }
            }

            return serSavedFilters;
        }

        public static List<ISerSavedFilter> ConvertToSerSavedFilterList(this ObservableCollection<SavedFilterModel> savedFilters, bool includeEmptyFilters = true)
        {
            // The collection is copied to a List so that the IList overload runs. ToList throws on
            // a null collection, so this overload needs a non-null argument.
            return savedFilters.ToList<SavedFilterModel>().ConvertToSerSavedFilterList(includeEmptyFilters);
        }
    }
}
