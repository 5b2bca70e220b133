namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Options available for re-joining collarboration to continue synchronized playback with others.
    /// </summary>
    /// <seealso cref="Dranetia.Serenity.Interfaces.Custom.ISerUserPreferences.Collaboration"/>
    public enum CollaborationOption
    {
        /// <summary>
        /// No collaboration -- uncheck "Sync"
        /// </summary>
        None,

        /// <summary>
        /// A Collaborative user -- check "Sync"
        /// </summary>
        Collaborative
    }
}
