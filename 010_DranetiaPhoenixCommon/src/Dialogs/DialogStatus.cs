namespace Dranetia.Phoenix.Common.Dialogs
{
    /// <summary>
    /// The status picks the colour used for the dialog message.
    /// </summary>
    public enum DialogStatus
    {
        /// <summary>
        /// Set NONE means the message displayed normally with status color.
        /// </summary>
        NONE,

        /// <summary>
        /// If set WARNING message will be displayed with warning color.
        /// </summary>
        WARNING,

        /// <summary>
        /// If set SUCCESS message will be displayed with success color.
        /// </summary>
        SUCCESS
    }
}
