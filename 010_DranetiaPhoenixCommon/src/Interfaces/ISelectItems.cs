using System.Collections;

namespace Dranetia.Phoenix.Common.Interfaces
{
    /// <summary>
    /// Accepts a non-generic list of items to mark as selected.
    /// </summary>
    public interface ISelectItems
    {
        void SelectItems(IList selectedItems);
    }
}
