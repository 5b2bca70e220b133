namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Base interface for the change processors that raise collection notifications.
    /// </summary>
    public interface IChangeProcessor
    {
        /// <summary>
        /// Removes all subscribers from the processor
        /// </summary>
        void RemoveSubscribers();

        /// <summary>
        /// Gets or sets a value indicating whether notifications are raised asynchronously
        /// </summary>
        bool UseAsyncNotifications { get; set; }
    }
}
