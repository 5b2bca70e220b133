namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Options available for when a cell with video content type should autoplay audio.
    /// </summary>
    /// <seealso cref="Dranetia.Serenity.Interfaces.Custom.ISerUserPreferences.AutoPlayAudio"/>
    public enum AutoPlayAudioOptions
    {
        /// <summary>
        /// Play audio only for the currently selected cell.
        /// </summary>
        SelectedCellOnly,

        /// <summary>
        /// Play audio for all cells in the active tab with supported data sources.
        /// </summary>
        ActiveTabCellsOnly,

        /// <summary>
        /// Play audio for all cells in all tabs with supported data sources.
        /// </summary>
        AllVisibleCells
    }
}
