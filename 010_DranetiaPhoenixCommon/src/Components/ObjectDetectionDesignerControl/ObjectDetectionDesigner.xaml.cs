/*
 * Items control for the object detection designer that wraps each item in an ObjectDetectionItem
 * container. It also keeps, in a bindable dependency property, the cursor position at which the
 * context menu was last opened.
 */
using Dranetia.Phoenix.Common.Components.DesignerControl;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    public class ObjectDetectionDesigner : DesignerItemsControl
    {
        /// <summary>
        /// Holds (0,0) until the context menu first opens.
        /// </summary>
        public static readonly DependencyProperty ContextMenuOpenPointProperty =
            DependencyProperty.Register(nameof(ContextMenuOpenPoint), typeof(Point), typeof(ObjectDetectionDesigner),
            new FrameworkPropertyMetadata(new Point()));

        public Point ContextMenuOpenPoint
        {
            get { return (Point)GetValue(ContextMenuOpenPointProperty); }
            set { SetValue(ContextMenuOpenPointProperty, value); }
        }

        /// <summary>
        /// Points the default style key at this type, so the style defined for
        /// ObjectDetectionDesigner is applied instead of the base control's.
        /// </summary>
        static ObjectDetectionDesigner()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ObjectDetectionDesigner),
                 new FrameworkPropertyMetadata(typeof(ObjectDetectionDesigner)));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ObjectDetectionItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // An item that is already an ObjectDetectionItem is used as its own container, so no
            // wrapper is created for it.
            return item is ObjectDetectionItem;
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            base.OnContextMenuOpening(e);
            // Records the cursor position from the event arguments each time the menu opens,
            // overwriting the previous value.
            ContextMenuOpenPoint = new Point(e.CursorLeft, e.CursorTop);
        }
    }
}
