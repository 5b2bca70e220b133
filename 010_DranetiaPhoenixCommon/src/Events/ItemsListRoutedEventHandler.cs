using Dranetia.Phoenix.Common.Collections;
using System.Windows;

namespace Dranetia.Phoenix.Common.Events
{
    /// <summary>
    /// The routed event delegate.
    /// </summary>
    public delegate void ItemsListRoutedEventHandler(object sender, ItemsListRoutedEventArgs args);
}
