/*
 * Recycles item containers: each cleared container is pushed onto a stack, and later container
 * requests pop from it before asking the base control to build a new one.
 */
using System.Collections.Generic;
using System.Windows;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Implements a caching <see cref="System.Windows.Controls.ItemsControl"/> to reduce memory allocations.
    /// </summary>
    public class CachingItemsControl : System.Windows.Controls.ItemsControl
    {
        private readonly Stack<DependencyObject> _itemContainers = new Stack<DependencyObject>();

        protected override DependencyObject GetContainerForItemOverride()
        {
            if (_itemContainers.Count > 0)
            {
                return _itemContainers.Pop();
            }
            return base.GetContainerForItemOverride();
        }

        /// <summary>
        /// The base method is not called here; the stack grows to the largest number of containers
        /// cleared so far and is never trimmed.
        /// </summary>
        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            _itemContainers.Push(element);
        }
    }
}
