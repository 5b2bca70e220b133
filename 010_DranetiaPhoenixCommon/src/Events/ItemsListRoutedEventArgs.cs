namespace Dranetia.Phoenix.Common.Events
{
    using System.Collections;
    using System.Windows;

    /// <summary>
    /// An EventArgs class that can be used for a RoutedEvent whose Source is an ItemsControl,
    /// and passes the selected items as a parameter in the event.
    /// </summary>
    public class ItemsListRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ItemsListRoutedEventArgs"/>.
        /// </summary>
        /// <param name="routedEvent">The event associated with these args.</param>
        /// <param name="source">The source of the event.</param>
        /// <param name="items">The selected items.</param>
        public ItemsListRoutedEventArgs(RoutedEvent routedEvent, object source, IList items)
            : base(routedEvent, source)
        {
            // The list is stored by reference as passed in, so handlers see any later changes the
            // sender makes to it.
            Items = items;
        }

        /// <summary>
        /// Gets the Items argument for this event.
        /// </summary>
        public IList Items { get; }
    }
}
