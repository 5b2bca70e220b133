namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Member names are matched as strings against playback API results, so renaming one breaks
    /// that mapping.
    /// </summary>
    public enum AddBookmarkResultType
    {
        // All these names are hard-coded in the phoenix api strings. Don't change them
        // ReSharper disable InconsistentNaming
        // These are the same values as returned by the playback API
        SUCCESS,
        /// <summary>
        /// A failure where no recording exists at the requested time.
        /// </summary>
        FAILURE_NO_CLIP_AT_TIME,
        FAILURE_UNAUTHORIZED,
        FAILURE_LOCK_FAILED,
        FAILURE_OTHER
    }
}
