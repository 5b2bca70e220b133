/*
 * Lets an object receive a non-generic collection of items to select.
 */
using System.Collections;

namespace Dranetia.Phoenix.Common.Behaviors
{
    public interface ISelectItems
    {
        void SelectItems(IEnumerable selectedItems);
    }
}
