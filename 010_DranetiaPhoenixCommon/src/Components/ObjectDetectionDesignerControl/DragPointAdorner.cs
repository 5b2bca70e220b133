/*
 * Draws a one-pixel polyline preview over a canvas while a point is dragged, linking the drag
 * position to neighbouring points that stay fixed. DragPointThumb builds it at drag start from
 * either an existing relative point, whose siblings come from its owner, or an insert-point line
 * model, whose two endpoints act as the siblings. It then passes each new pointer position to
 * UpdatePolyline.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
    public class DragPointAdorner : Adorner
    {
        private readonly ObjectDetectionRelativePoint _relPoint;
        /// <summary>
        /// Fixed neighbour positions, converted once via ToAbsolutePoint(1.0) at construction and
        /// reused on every UpdatePolyline call.
        /// </summary>
        private readonly IList<Point> _siblingAbsPoints;
        private readonly VisualCollection _visuals;
        private readonly Canvas _adornerCanvas;
        private readonly Polyline _polyline;
        private readonly InsertPointLineModel _insertPoint;

        protected override int VisualChildrenCount => _visuals.Count;

        /// <summary>
        /// Shared setup: a transparent canvas is the adorner's only visual child, kept in a
        /// VisualCollection so layout and rendering reach it, and it hosts the polyline.
        /// </summary>
        private DragPointAdorner(UIElement adornedElement, Brush stroke) : base(adornedElement)
        {
            _adornerCanvas = new Canvas();
            _adornerCanvas.Background = Brushes.Transparent;
            _visuals = new VisualCollection(this);
            _visuals.Add(_adornerCanvas);
            _polyline = new Polyline();
            _polyline.Stroke = stroke;
            _polyline.StrokeThickness = 1;
            _adornerCanvas.Children.Add(_polyline);
        }

        public DragPointAdorner(UIElement adornedElement, ObjectDetectionRelativePoint relPoint, Brush stroke) : this(adornedElement, stroke)
        {
            _relPoint = relPoint;
            _siblingAbsPoints = _relPoint.Owner.GetSiblings(_relPoint).Select(rp => rp.ToAbsolutePoint(1.0)).ToList();
        }

        public DragPointAdorner(UIElement adornedElement, InsertPointLineModel insertPoint, Brush stroke) : this(adornedElement, stroke)
        {
            _insertPoint = insertPoint;
            _siblingAbsPoints = new List<Point>();
            _siblingAbsPoints.Add(_insertPoint.RelativePoint1.ToAbsolutePoint(1.0));
            _siblingAbsPoints.Add(_insertPoint.RelativePoint2.ToAbsolutePoint(1.0));
        }

        /// <summary>
        /// Stretches the canvas over the whole adorner so polyline coordinates line up with the
        /// adorned element.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _adornerCanvas.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected override Visual GetVisualChild(int index)
        {
            return _visuals[index];
        }

        //updates the dynamic line during a drag (used when inserting a point to preview the change)
        internal void UpdatePolyline(Point midPoint)
        {
            // A fresh collection each call, so earlier drag positions leave no trace.
            var points = new PointCollection();
            _siblingAbsPoints.ForEach(absPoint => { points.Add(absPoint); });

            // With two or more neighbours the drag point goes between the first two: (0,0) and
            // (10,0) with midPoint (5,5) give (0,0),(5,5),(10,0). With one neighbour the midPoint
            // leads, and with none it is the only point.
            if (points.Count >= 2)
            {
                points.Insert(1, midPoint);
            }
            else
            {
                points.Insert(0, midPoint);
            }

            _polyline.Points = points;
        }
    }
}
