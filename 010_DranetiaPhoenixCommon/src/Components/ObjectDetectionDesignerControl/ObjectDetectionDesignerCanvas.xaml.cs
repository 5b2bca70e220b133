/*
 * Designer canvas that turns off item sizing: every resize request is ignored, and both size
 * setters return NaN whatever size was asked for.
 */
using Dranetia.Phoenix.Common.Components.DesignerControl;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    public class ObjectDetectionDesignerCanvas : DesignerCanvas
    {
        /// <summary>
        /// Does nothing when an item finishes loading.
        /// </summary>
        public override void OnItemLoaded(IDesignerItem item)
        {
        }

        /// <summary>
        /// Ignores the requested width.
        /// </summary>
        protected override double SetWidth(IDesignerItem item, double width)
        {
            return double.NaN;
        }

        protected override double SetHeight(IDesignerItem item, double height)
        {
            return double.NaN;
        }

        public override void ResizeItem(IDesignerItem item, double? width, double? height)
        {
        }

        public override void ResizeItemFromLeft(IDesignerItem item, double width)
        {
        }

        public override void ResizeItemFromTop(IDesignerItem item, double height)
        {
        }
    }
}
