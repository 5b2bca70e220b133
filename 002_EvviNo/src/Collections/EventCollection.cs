/*
 * An observable list of IVxEvent items that notifies bindings whenever items are added, removed or
 * replaced.
 */
using System.Collections.ObjectModel;
using IxdeNor.Services.VxSdk.Types;

namespace EvviNo.Collections
{
    internal class EventCollection : ObservableCollection<IVxEvent>
    {
    }
}
