using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Provides the ability to draw an arbitrary corner
    /// </summary>
    public class CornerAdorner : Adorner
    {
        /// <summary>
        /// Brush to drawn the corner.  It is recommended that this is a frozen object
        /// </summary>
        public Brush Brush { get; set; } = Brushes.Transparent;

        /// <summary>
        /// How thick should the corner be drawn
        /// </summary>
        public double Thickness { get; set; } = DEFAULT_THICKNESS;

        /// <summary>
        /// Border thickness of the adorned element in case you draw a corner that intersects
        /// with the border of the parent.  
        /// </summary>
        public double AdornedBorderThickness { get; set; } = DEFAULT_THICKNESS;

        /// <summary>
        /// Default length of the corner in pixels
        /// </summary>
        private static readonly double DEFAULT_CORNER_SIZE = 36;

        /// <summary>
        /// Default thickness of the corner pen in pixels
        /// </summary>
        private static readonly double DEFAULT_THICKNESS = 1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="adornedElement">Element this corner is associated with</param>
        public CornerAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            // Aliased edges keep the thin corner lines crisp instead of blurred across pixels.
            RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);
            // Height and Width hold the corner arm lengths, not the adorner's layout size; 36 by
            // default.
            Height = DEFAULT_CORNER_SIZE;
            Width = DEFAULT_CORNER_SIZE;
        }

        /// <summary>
        /// Drawing function overridden from Adorner
        /// </summary>
        /// <param name="dc">Destination draw context passed in by WPF</param>
        protected override void OnRender(DrawingContext dc)
        {
            // Worst case just make sure we call base before we bail
            if (Visibility != Visibility.Visible ||
                AdornedElement.Visibility != Visibility.Visible ||
                AdornedElement.RenderSize.IsEmpty ||
                AdornedElement.RenderSize.Height == 0 ||
                AdornedElement.RenderSize.Width == 0)
            {
                // Skips drawing when hidden or zero-sized, but still calls base so rendering ends
                // the same way.
                base.OnRender(dc);
                return;
            }

            var height = AdornedElement.RenderSize.Height;
            // Arms are clamped to the element size, e.g. a 20 pixel high element gets 20 pixel
            // vertical arms.
            var cornerLength = Math.Min(Height, height);

            var width = AdornedElement.RenderSize.Width;
            var cornerWidth = Math.Min(Width, width);

            // Miter joins keep the corner points square.
            var pen = new Pen(Brush, Thickness)
            {
                LineJoin = PenLineJoin.Miter
            };

            // A frozen pen is immutable and cheaper for WPF to render.
            pen.Freeze();

            // Offsets the lines so the pen lies over the adorned border; with border 1 and
            // thickness 2 this is 0.
            var halfPen = AdornedBorderThickness - Thickness / 2;

            // The 0.5 shift places lines on pixel centers so aliased one-pixel strokes fill whole
            // pixels.
            var left = 0.5 + halfPen;
            var right = 0.5 + width - halfPen;
            var top = 0.5 + halfPen;
            var bottom = 0.5 + height - halfPen;

            var topLeft = new Point(left, top);
            var topRight = new Point(right, top);
            var bottomRight = new Point(right, bottom);
            var bottomLeft = new Point(left, bottom);

            // Top Left
            dc.DrawLine(pen, new Point(topLeft.X, topLeft.Y + cornerLength), topLeft);
            dc.DrawLine(pen, topLeft, new Point(cornerWidth, topLeft.X));

            // Top Right
            dc.DrawLine(pen, new Point(topRight.X - cornerWidth, topRight.Y), topRight);
            dc.DrawLine(pen, topRight, new Point(topRight.X, topRight.Y + cornerLength));

            // Bottom Right
            dc.DrawLine(pen, new Point(bottomRight.X, bottomRight.Y - cornerLength), bottomRight);
            dc.DrawLine(pen, bottomRight, new Point(bottomRight.X - cornerWidth, bottomRight.Y));

            // Bottom left
            dc.DrawLine(pen, new Point(bottomLeft.X + cornerWidth, bottomLeft.Y), bottomLeft);
            dc.DrawLine(pen, bottomLeft, new Point(bottomLeft.X, bottomLeft.Y - cornerLength));

            base.OnRender(dc);
        }
    }
}
