/*
 * Exposes a WPF ItemCollection, as items controls do.
 */
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IHasItems
    {
        ItemCollection Items { get; }
    }
}
