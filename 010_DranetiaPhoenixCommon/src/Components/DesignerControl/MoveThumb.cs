using System.Windows.Controls.Primitives;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.DesignerControl
{
    /// <summary>
    /// Dragging the thumb moves the designer item it belongs to across the designer canvas,
    /// unless the designer is read-only.
    /// </summary>
    public class MoveThumb : Thumb
    {
        public MoveThumb()
        {
            DragDelta += MoveThumb_DragDelta;
        }

        private void MoveThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (this.FindVisualParent<DesignerItemsControl>()?.IsReadOnly == true)
            {
                return;
            }

            var item = this.FindVisualParent<IDesignerItem>();
            var canvas = this.FindVisualParent<DesignerCanvas>();
            if (item != null && canvas != null)
            {
                canvas.MoveItem(item, e.HorizontalChange, e.VerticalChange);
                e.Handled = true;
            }
        }
    }
}
