namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents the possible system connection states
    /// </summary>
    public enum SystemConnectionState 
    {
        /// <summary>
        /// The system is disconnected
        /// </summary>
        Disconnected,

        /// <summary>
        /// The system has been disconnected due to invalid/out-of-date login credentials
        /// </summary>
        Unauthenticated,

        /// <summary>
        /// The system is connecting
        /// </summary>
        Connecting,

        /// <summary>
        /// The system is connected
        /// </summary>
        Connected,

        /// <summary>
        /// The system failed to login
        /// </summary>
        Failed
    }
}
