namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Options available for what to do with the video source a user drags onto a tab in the UI when the active tab is full.
    /// </summary>
    /// <seealso cref="Dranetia.Serenity.Interfaces.Custom.ISerUserPreferences.ActiveTabIsFull"/>
    public enum ActiveTabIsFullOptions
    {
        /// <summary>
        /// Open the source in a new tab.
        /// </summary>
        OpenSourceInNewTab,

        /// <summary>
        /// Replace the next cell on the active tab.
        /// </summary>
        ReplaceNextCell
    }
}
