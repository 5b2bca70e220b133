namespace Dranetia.Phoenix.UI.Playback.Scrubber.View
{
    /// <summary>
    /// Used to designate the time intervals of the ruler
    /// </summary>
    public enum TickType
    {
        /// <summary>
        /// No interval has changed
        /// </summary>
        NONE,

        /// <summary>
        /// One second interval
        /// </summary>
        ONE_SECOND,

        /// <summary>
        /// Five seconds interval
        /// </summary>
        FIVE_SECOND,

        /// <summary>
        /// Ten seconds interval
        /// </summary>
        TEN_SECOND,

        /// <summary>
        /// Thirty second interval
        /// </summary>
        THIRTY_SECOND,

        /// <summary>
        /// 60 second interval
        /// </summary>
        ONE_MINUTE,

        /// <summary>
        /// 5 minute interval
        /// </summary>
        FIVE_MINUTE,

        /// <summary>
        /// 10 minute interval
        /// </summary>
        TEN_MINUTE,

        /// <summary>
        /// 15 minute interval
        /// </summary>
        FIFTEEN_MINUTE,

        /// <summary>
        /// 30 minute interval
        /// </summary>
        THIRTY_MINUTE,

        /// <summary>
        /// One hour interval
        /// </summary>
        ONE_HOUR,

        /// <summary>
        /// 6 hour interval
        /// </summary>
        SIX_HOUR,

        /// <summary>
        /// One day interval
        /// </summary>
        ONE_DAY
    }
}
