namespace Dranetia.Phoenix.UI.Playback.Scrubber.View
{
    /// <summary>
    /// Used to designate small, medium, or large line drawn over the whole ruler
    /// </summary>
    public enum TickHeight
    {
        /// <summary>
        /// Tall tick line
        /// </summary>
        LARGE,
        /// <summary>
        /// Medium tick line
        /// </summary>
        MEDIUM,
        /// <summary>
        /// Small tick line
        /// </summary>
        SMALL,
        /// <summary>
        /// Tiny tick line
        /// </summary>
        TINY
    }
}
