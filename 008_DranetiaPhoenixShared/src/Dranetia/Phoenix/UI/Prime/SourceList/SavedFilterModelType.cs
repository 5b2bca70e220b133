namespace Dranetia.Phoenix.UI.Prime.SourceList
{
    /// <summary>
    ///  The kinds of entries shown in the Saved Filters tree view control.
    /// </summary>
    public enum SavedFilterModelType
    {
        /// <summary>
        /// The order here sets the underlying integer values, so reordering changes any value
        /// stored or compared as a number.
        /// </summary>
        SavedFiltersHeader,
        SaveFilter,
        Separator,
        SavedFilter,
        EmptyFilter,
        ClearSavedFilters
    }
}
