namespace Dranetia.Phoenix.Common.Analytics
{
    /// <summary>
    /// Counter analytic config model GenerateEventType
    /// Used in grpc server message to determine the time interval for counting. 
    /// </summary>
    public enum CounterGenerateEventType
    {
        /// <summary>
        /// The values are explicit because this enum travels in server messages, so do not renumber
        /// them.
        /// </summary>
        CountOnly = 0,
        CountWithinWindow = 1
    }
}
