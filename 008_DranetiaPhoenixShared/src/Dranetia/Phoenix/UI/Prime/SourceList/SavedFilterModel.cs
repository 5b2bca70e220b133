/*
 * Wraps a stored saved filter as one row of the saved-filter menu. A row is either a real filter
 * or a fixed kind such as the header, a button, a separator or a placeholder. The criteria
 * properties read and write the wrapped filter directly. The four display strings are generated on
 * first read and cached, and they are recomputed only while the cached value is empty. Changing
 * Type or a criterion after a string has been read does not update that string, and no change
 * notification is raised for it. IsSelectable is the only property here that raises
 * PropertyChanged.
 */
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Common.Resources;
using System.Collections.Generic;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Phoenix.UI.Prime.SourceList
{
    public class SavedFilterModel : SeObservableObject
    {
        readonly ISerSavedFilter _serSavedFilter;

        /// <summary>
        /// The given filter reference is kept and the row becomes a real saved filter. The criteria
        /// accessors require it to be non-null.
        /// </summary>
        public SavedFilterModel(ISerSavedFilter serSavedFilter)
        {
            _serSavedFilter = serSavedFilter;
            Type = SavedFilterModelType.SavedFilter;
        }

        public SavedFilterModel(SavedFilterModelType type)
        {
            // Rows created by kind get a fresh filter object, so the criteria accessors and counts
            // still work on headers, buttons and placeholders.
            _serSavedFilter = new SerSavedFilter();
            Type = type;
        }

        private string _name;

        public string Name
        {
            get
            {
                // An empty generated name is never cached. Separator rows, whose name is empty,
                // therefore regenerate it on every read.
                if (string.IsNullOrEmpty(_name))
                {
                    _name = GenerateFilterName();
                }
                return _name;
            }
        }

        private string _tooltipText;

        public string TooltipText
        {
            get
            {
                if (string.IsNullOrEmpty(_tooltipText))
                {
                    _tooltipText = GenerateFilterTooltipText();
                }
                return _tooltipText;
            }
        }

        private string _filterDisplayText;

        public string FilterDisplayText
        {
            get
            {
                if (string.IsNullOrEmpty(_filterDisplayText))
                {
                    _filterDisplayText = GenerateFilterDisplayText();
                }
                return _filterDisplayText;
            }
        }

        private string _tagsStatusDisplayText;

        public string TagsStatusDisplayText
        {
            get
            {
                if (string.IsNullOrEmpty(_tagsStatusDisplayText))
                {
                    _tagsStatusDisplayText = GenerateTagsStatusDisplayText();
                }
                return _tagsStatusDisplayText;
            }
        }

        /// <summary>
        /// Setting Type after Name or another display string has been read leaves those cached
        /// strings unchanged.
        /// </summary>
        public SavedFilterModelType Type { get; set; }

        public string FilterText
        {
            get { return _serSavedFilter.FilterText; }
            set { _serSavedFilter.FilterText = value; }
        }

        public string SiteIdFilter
        {
            get { return _serSavedFilter.SiteIdFilter; }
            set { _serSavedFilter.SiteIdFilter = value; }
        }

        public int StatusFilter
        {
            get { return _serSavedFilter.StatusFilter; }
            set { _serSavedFilter.StatusFilter = value; }
        }

        public int RecordingFilter
        {
            get { return _serSavedFilter.RecordingFilter; }
            set { _serSavedFilter.RecordingFilter = value; }
        }

        public int StreamingFilter
        {
            get { return _serSavedFilter.StreamingFilter; }
            set { _serSavedFilter.StreamingFilter = value; }
        }

        public int OnScreenFilter
        {
            get { return _serSavedFilter.OnScreenFilter; }
            set { _serSavedFilter.OnScreenFilter = value; }
        }

        public int OnboardStorageFilter
        {
            get { return _serSavedFilter.OnboardStorageFilter; }
            set { _serSavedFilter.OnboardStorageFilter = value; }
        }

        public int TypeFilter
        {
            get { return _serSavedFilter.TypeFilter; }
            set { _serSavedFilter.TypeFilter = value; }
        }

        public IList<string> TagIDs
        {
            get { return _serSavedFilter.TagIDs; }
            set { _serSavedFilter.TagIDs = value; }
        }

        private bool _isSelectable;

        public bool IsSelectable
        {
            get => _isSelectable;
            set
            {
                // The notification fires only on a real change, so setting the same value again
                // raises nothing.
                if (_isSelectable != value)
                {
                    _isSelectable = value;
                    NotifyPropertyChanged("IsSelectable");
                }
            }
        }

        public bool IsButton
        {
            get
            {
                // Only the Save Filter and Clear Saved Filters rows count as buttons.
                if ((Type == SavedFilterModelType.SaveFilter) ||
                    (Type == SavedFilterModelType.ClearSavedFilters))
                {
                    return true;
                }
                return false;
            }
        }

        public ISerSavedFilter SerSavedFilter => _serSavedFilter;

        /// <summary>
        /// Checks the same three things as the empty-filter test in SavedFilterHelper: text, then
        /// status count including the site, then tags. It reads the wrapped filter directly, so
        /// that filter must be non-null.
        /// </summary>
        public bool IsEmptyFilter()
        {
            if (FilterText != null && FilterText.Length > 0)
            {
                return false;
            }

            var tagCount = _serSavedFilter.TagCount();
            if (_serSavedFilter.StatusCount() > 0 || tagCount > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Real filters get the truncated short name from SavedFilterHelper. Every other kind gets
        /// a fixed resource string, and any unlisted kind falls back to the empty-filter label.
        /// </summary>
        private string GenerateFilterName()
        {
            string name = string.Empty;

            switch (Type)
            {
                case SavedFilterModelType.SavedFiltersHeader:
                    name = PhoenixStrings.SavedFilters;
                    break;

                case SavedFilterModelType.SaveFilter:
                    name = PhoenixStrings.SaveFilter;
                    break;

                case SavedFilterModelType.Separator:
                    name = string.Empty;
                    break;

                case SavedFilterModelType.SavedFilter:
                    name = SavedFilterHelper.GenerateFilterName(_serSavedFilter);
                    break;

                case SavedFilterModelType.EmptyFilter:
                    name = PhoenixStrings.EmptyFilter;
                    break;

                case SavedFilterModelType.ClearSavedFilters:
                    name = PhoenixStrings.ClearSavedFilters;
                    break;

                default:
                    name = PhoenixStrings.EmptyFilter;
                    break;
            }

            return name;
        }

        /// <summary>
        /// This matches GenerateFilterName except that real filters use the untruncated long name,
        /// so the tooltip can show text the menu label cut off.
        /// </summary>
        private string GenerateFilterTooltipText()
        {
            string name = string.Empty;

            switch (Type)
            {
                case SavedFilterModelType.SavedFiltersHeader:
                    name = PhoenixStrings.SavedFilters;
                    break;

                case SavedFilterModelType.SaveFilter:
                    name = PhoenixStrings.SaveFilter;
                    break;

                case SavedFilterModelType.Separator:
                    name = string.Empty;
                    break;

                case SavedFilterModelType.SavedFilter:
                    name = SavedFilterHelper.GenerateFilterLongName(_serSavedFilter);
                    break;

                case SavedFilterModelType.EmptyFilter:
                    name = PhoenixStrings.EmptyFilter;
                    break;

                case SavedFilterModelType.ClearSavedFilters:
                    name = PhoenixStrings.ClearSavedFilters;
                    break;

                default:
                    name = PhoenixStrings.EmptyFilter;
                    break;
            }

            return name;
        }

        private string GenerateFilterDisplayText()
        {
            string text = string.Empty;

            switch (Type)
            {
                case SavedFilterModelType.SavedFiltersHeader:
                    text = PhoenixStrings.SavedFilters;
                    break;

                case SavedFilterModelType.SaveFilter:
                    text = PhoenixStrings.SaveFilter;
                    break;

                case SavedFilterModelType.Separator:
                    text = string.Empty;
                    break;

                case SavedFilterModelType.SavedFilter:
                    // Only the quoted text is shown here, untruncated and without the counts,
                    // which come from TagsStatusDisplayText.
                    if (FilterText != null && FilterText.Length > 0)
                    {
                        text += "\"" + FilterText + "\"";
                    }

                    var tagCount = _serSavedFilter.TagCount();
                    var statusCount = _serSavedFilter.StatusCount();
                    // When there is no text but there are tags or status criteria, the result
                    // stays empty. It is then not cached and is rebuilt on each read.
                    if ((text.Length == 0) && (statusCount == 0) && (tagCount == 0))
                    {
                        text = PhoenixStrings.EmptyFilter;
                    }
                    break;

                case SavedFilterModelType.EmptyFilter:
                    text = PhoenixStrings.EmptyFilter;
                    break;

                case SavedFilterModelType.ClearSavedFilters:
                    text = PhoenixStrings.ClearSavedFilters;
                    break;

                default:
                    text = PhoenixStrings.EmptyFilter;
                    break;
            }

            return text;
        }

        /// <summary>
        /// Produces the counts part shown next to FilterDisplayText. It fills the same templates
        /// but passes an empty string where the name would go.
        /// </summary>
        private string GenerateTagsStatusDisplayText()
        {
            string text = string.Empty;
            var tagCount = _serSavedFilter.TagCount();
            var statusCount = _serSavedFilter.StatusCount();
            if (Type == SavedFilterModelType.SavedFilter)
            {
                const int maxLength = 15;
                string format = string.Empty;
                // This compares the raw text length, not the quoted length used in
                // SavedFilterHelper. A 13-character text therefore uses the short template here
                // but not in GenerateFilterName.
                if (FilterText != null && FilterText.Length >= maxLength)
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

                text = string.Format(format, string.Empty, tagCount, statusCount);
                if (string.IsNullOrEmpty(FilterText))
                {
                    // With no filter text, any leading whitespace in the formatted result is
                    // trimmed, so the counts start at the beginning of the string.
                    text = text.TrimStart();
                }
            }

            // Rows that are not real filters return an empty string, which is never cached.
            return text;
        }
    }
}
