namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Types of alert sort capabilities.
    /// </summary>
    public enum AlertSortType
    {
        /// <summary>
        /// Sorts alerts by their Timestamp.
        /// </summary>
        Timestamp,
        
        /// <summary>
        /// Sorts alerts by their Severity.
        /// </summary>
        Severity
    }
}
