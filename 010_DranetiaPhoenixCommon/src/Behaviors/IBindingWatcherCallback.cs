/*
 * Callback called when the value of a watched binding's dependency property changes.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Behaviors
{
    public interface IBindingWatcherCallback
    {
        void BindingToWatchChanged(object sender, DependencyPropertyChangedEventArgs e);
    }
}
