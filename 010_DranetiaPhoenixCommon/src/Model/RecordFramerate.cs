namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The framerate of the recording.
    /// </summary>
    public enum RecordFramerate
    {
        /// <summary>
        /// Normal frame rate
        /// </summary>
        Normal,

        /// <summary>
        /// Low frame rate
        /// </summary>
        Low
    }
}
