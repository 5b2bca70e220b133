namespace Dranetia.Phoenix.Common.Events
{
    using System.Windows;

    /// <summary>
    /// An EventArgs class that can be used for a RoutedEvent, and passes a data
    /// object as a parameter in the event.
    /// </summary>
    public class DataRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DataRoutedEventArgs"/>.
        /// </summary>
        /// <param name="routedEvent">The event associated with these args.</param>
        /// <param name="source">The source of the event.</param>
        /// <param name="data">An associated data object.</param>
        public DataRoutedEventArgs(RoutedEvent routedEvent, object source, object data)
            : base(routedEvent, source)
        {
            // Data is not checked, so it may be null. Handlers must cast it and check it
            // themselves.
            Data = data;
        }

        /// <summary>
        /// Gets the data associated with this event.
        /// </summary>
        public object Data { get; }
    }
}
