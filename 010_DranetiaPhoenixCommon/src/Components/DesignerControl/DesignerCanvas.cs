using System;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.DesignerControl
{
    /// <summary>
    /// The panel of a designer: its items sit at Canvas.Left/Top and are moved and resized
    /// through it, so that a derived canvas can limit or refuse a change.
    /// </summary>
    public abstract class DesignerCanvas : Canvas
    {
        /// <summary>
        /// Called by an item once it is loaded on this canvas.
        /// </summary>
        public virtual void OnItemLoaded(IDesignerItem item)
        {
        }

        /// <summary>
        /// Moves the item by the given distance.
        /// </summary>
        public virtual void MoveItem(IDesignerItem item, double horizontalChange, double verticalChange)
        {
            // SetCurrentValue keeps a binding of the position, so a bound model moves along.
            item.Element.SetCurrentValue(LeftProperty, item.Left + horizontalChange);
            item.Element.SetCurrentValue(TopProperty, item.Top + verticalChange);
        }

        /// <summary>
        /// Sets the item's width and returns the width it took, or NaN when it was not resized.
        /// </summary>
        protected virtual double SetWidth(IDesignerItem item, double width)
        {
            item.ItemWidth = Math.Max(0, width);
            return item.ItemWidth;
        }

        /// <summary>
        /// Sets the item's height and returns the height it took, or NaN when it was not resized.
        /// </summary>
        protected virtual double SetHeight(IDesignerItem item, double height)
        {
            item.ItemHeight = Math.Max(0, height);
            return item.ItemHeight;
        }

        public virtual void ResizeItem(IDesignerItem item, double? width, double? height)
        {
            if (width.HasValue)
            {
                SetWidth(item, width.Value);
            }

            if (height.HasValue)
            {
                SetHeight(item, height.Value);
            }
        }

        /// <summary>
        /// Resizes the item while its right edge stays where it is.
        /// </summary>
        public virtual void ResizeItemFromLeft(IDesignerItem item, double width)
        {
            var oldWidth = item.ItemWidth;
            var newWidth = SetWidth(item, width);
            if (!double.IsNaN(newWidth))
            {
                item.Element.SetCurrentValue(LeftProperty, item.Left + oldWidth - newWidth);
            }
        }

        /// <summary>
        /// Resizes the item while its bottom edge stays where it is.
        /// </summary>
        public virtual void ResizeItemFromTop(IDesignerItem item, double height)
        {
            var oldHeight = item.ItemHeight;
            var newHeight = SetHeight(item, height);
            if (!double.IsNaN(newHeight))
            {
                item.Element.SetCurrentValue(TopProperty, item.Top + oldHeight - newHeight);
            }
        }
    }
}
