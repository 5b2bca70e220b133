using System.Windows;

namespace Dranetia.Phoenix.Common.Events
{
    /// <summary>
    /// The routed event delegate.
    /// </summary>
    public delegate void DataRoutedEventHandler(object sender, DataRoutedEventArgs args);
}
