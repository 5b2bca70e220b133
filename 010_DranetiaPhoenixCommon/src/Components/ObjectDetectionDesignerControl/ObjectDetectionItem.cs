/*
 * Wraps one shape so the designer canvas can move, size and select it through IDesignerItem.
 * Position is read from the Canvas.Left/Top attached values, and size from Width/Height with the
 * rendered size as a fallback. Selection state is exposed for styles through IsSelected.
 */
using System.Windows;
using System.Windows.Controls;
using Dranetia.Phoenix.Common.Components.DesignerControl;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    /// <summary>
    /// The container of one shape in the object-detection designer. It sits on the designer
    /// canvas at Canvas.Left/Top and tells the canvas when it is loaded.
    /// </summary>
    public class ObjectDetectionItem : ContentControl, IDesignerItem
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(ObjectDetectionItem), new FrameworkPropertyMetadata(false));

        public ObjectDetectionItem()
        {
            Loaded += (s, e) => this.FindVisualParent<DesignerCanvas>()?.OnItemLoaded(this);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            private set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// An unset Canvas.Left or Canvas.Top reads as NaN, so it is reported as 0 to keep position
        /// arithmetic numeric.
        /// </summary>
        public double Left => double.IsNaN(Canvas.GetLeft(this)) ? 0 : Canvas.GetLeft(this);

        public double Top => double.IsNaN(Canvas.GetTop(this)) ? 0 : Canvas.GetTop(this);

        /// <summary>
        /// An unset Width is NaN, so the getter falls back to the rendered ActualWidth; the setter
        /// writes Width, which fixes the size from then on.
        /// </summary>
        public double ItemWidth
        {
            get => double.IsNaN(Width) ? ActualWidth : Width;
            set => Width = value;
        }

        public double ItemHeight
        {
            get => double.IsNaN(Height) ? ActualHeight : Height;
            set => Height = value;
        }

        public FrameworkElement Element => this;

        /// <summary>
        /// IsSelected has a private setter, so this is the only way to change it. Deselecting does
        /// not reset the z-index, so items brought to front one after another all share
        /// int.MaxValue.
        /// </summary>
        public void SetIsSelected(bool value, bool bringToFront = false)
        {
            IsSelected = value;
            if (bringToFront)
            {
                Panel.SetZIndex(this, int.MaxValue);
            }
        }
    }
}
