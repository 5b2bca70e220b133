/*
 * Lets a user drag an existing vertex, or a new point taken from a segment, within an
 * ObjectDetectionItem's parent canvas. DragStarted finds the ObjectDetectionItem and Canvas
 * ancestors, records the canvas size as bounds, and adds a DragPointAdorner chosen by the type of
 * the DataContext. DragDelta clamps the pointer to those bounds and redraws the preview.
 * DragCompleted raises the bubbling DragPointCompleted event with the last positions and then
 * tears the drag down. The fields hold state for one drag only, and ClearDrag resets them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.Events;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
	//ui presentation of drag point for canvas
    //Allows for dragging to reposition a point on the ui
	public class DragPointThumb : Thumb
	{
        //Event to be raised when drop occurs.  This allows subscribe peers to get the destination point of this drag operation.
        public event DragPointCompletedRoutedEventHandler DragPointCompleted
        {
            add { AddHandler(DragPointCompletedEvent, value); }
            remove { RemoveHandler(DragPointCompletedEvent, value); }
        }

        private ObjectDetectionRelativePoint _relPoint;
        private DragPointAdorner _adorner;
        private ObjectDetectionItem _objectDetectionItem;
        private Canvas _canvas;
        /// <summary>
        /// Last pointer position in canvas coordinates, clamped to the canvas; it is null until a
        /// delta has been recorded.
        /// </summary>
        private Point? _lastAbsolutePosition;
        /// <summary>
        /// Last pointer position relative to the ObjectDetectionItem. It is stored together with
        /// the canvas position but is not clamped itself.
        /// </summary>
        private Point? _lastRelativePosition;
        private InsertPointLineModel _insertPoint;
        private AdornerLayer _adornerLayer;
        /// <summary>
        /// Canvas size captured at drag start; each delta clamps X to 0.._maxX and Y to 0.._maxY.
        /// </summary>
        private double _maxX;
        private double _maxY;

        public static readonly RoutedEvent DragPointCompletedEvent;

        //stroke color should match Classifier Port Border color
        //border does not support adorners, this is a work-around to get the correct stroke when under a border
        public static readonly DependencyProperty StrokeThicknessProperty;
        public static readonly DependencyProperty StrokeProperty;
		public double StrokeThickness
		{
			get => (double)GetValue(StrokeThicknessProperty);
			set => SetValue(StrokeThicknessProperty, value);
		}
        public static Brush GetStroke(DependencyObject obj)
        {
            return (Brush)obj.GetValue(StrokeProperty);
        }

        public static void SetStroke(DependencyObject obj, Brush value)
        {
            obj.SetValue(StrokeProperty, value);
        }
        
        
        static DragPointThumb()
		{
            // Bubble routing lets an ancestor subscribe once and receive completions from every
            // thumb beneath it.
            DragPointCompletedEvent = EventManager.RegisterRoutedEvent(nameof(DragPointCompleted), RoutingStrategy.Bubble, typeof(DragPointCompletedRoutedEventHandler), typeof(DragPointThumb));
            StrokeThicknessProperty = DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(DragPointThumb), new FrameworkPropertyMetadata(0.0));

            // The property is attached and inherited, so a Stroke set on an ancestor reaches each
            // thumb; GetStroke(this) reads it when the adorner is built.
            StrokeProperty = DependencyProperty.RegisterAttached("Stroke", typeof(Brush),
                typeof(DragPointThumb),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            // Points the default style key at this type so its own theme style applies instead of
            // Thumb's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DragPointThumb), new FrameworkPropertyMetadata(typeof(DragPointThumb)));
		}

		public DragPointThumb()
		{
			// The thumb handles its own drag events, and the three handlers share the per-drag
			// fields.
			DragStarted += DragPointChrome_DragStarted;
			DragDelta += DragPointChrome_DragDelta;
			DragCompleted += DragPointChrome_DragCompleted;
		}

        #region Drag Event Handling
		private void DragPointChrome_DragStarted(object sender, DragStartedEventArgs e)
		{
            // An adorner left by a drag that never completed is removed before a new drag starts.
            if (_adorner != null)
            {
                ClearDrag();
            }

            if (!IsVisible)
            {
                return;
            }

            _objectDetectionItem = this.FindVisualParent<ObjectDetectionItem>();
            _canvas = _objectDetectionItem?.FindVisualParent<Canvas>();
            // If either ancestor or the adorner layer is missing, no adorner is made, so later
            // deltas do nothing and completion only clears state.
            if (_objectDetectionItem != null && _canvas != null)
            {
                _maxX = _canvas.ActualWidth;
                _maxY = _canvas.ActualHeight;

                _adornerLayer = AdornerLayer.GetAdornerLayer(_canvas);
                if (_adornerLayer != null)
                {
                    // An existing relative point is checked first, and the insert-point model is
                    // tried only when that cast fails. With neither, _adorner stays null.
                    _relPoint = DataContext as ObjectDetectionRelativePoint;
                    if (_relPoint != null)
                    {
                        _adorner = new DragPointAdorner(_canvas, _relPoint, GetStroke(this));
                    }
                    else
                    {
                        _insertPoint = DataContext as InsertPointLineModel;
                        if (_insertPoint != null)
                        {
                            _adorner = new DragPointAdorner(_canvas, _insertPoint, GetStroke(this));
                        }
                    }
                    if (_adorner != null)
                    {
                        _adornerLayer.Add(_adorner);
                    }
                }
            }
        }

		private void DragPointChrome_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (_adorner != null)
            {
                var mousePosition = Mouse.GetPosition(_canvas);
                var relativePosition = Mouse.GetPosition(_objectDetectionItem);
                if (mousePosition.X < 0)
                {
                    mousePosition.X = 0;
                }
                if (mousePosition.Y < 0)
                {
                    mousePosition.Y = 0;
                }
                if (mousePosition.X > _maxX)
                {
                    mousePosition.X = _maxX;
                }
                if (mousePosition.Y > _maxY)
                {
                    mousePosition.Y = _maxY;
                }

                // Nullable Equals is false while _lastAbsolutePosition is null, so the first delta
                // always draws. Later deltas redraw only when the clamped position changes.
                if (!_lastAbsolutePosition.Equals(mousePosition))
                {
                    _adorner.UpdatePolyline(mousePosition);
                    _lastAbsolutePosition = mousePosition;
                    _lastRelativePosition = relativePosition;
                }
            }
        }

		private void DragPointChrome_DragCompleted(object sender, DragCompletedEventArgs e)
		{
            try
            {
                // Only a delta that has an adorner sets both positions, so a drag that recorded no
                // movement raises no event.
                if (_lastAbsolutePosition.HasValue && _lastRelativePosition.HasValue)
                {
                    RaiseEvent(new DragPointCompletedRoutedEventArgs(DragPointCompletedEvent, this, _relPoint, _insertPoint,
                        _lastAbsolutePosition.Value, _lastRelativePosition.Value));
                }
            }
            finally
            {
                // Runs even if a handler of the raised event throws, so the adorner does not stay
                // on the layer.
                ClearDrag();
            }
        }

        private void ClearDrag()
        {
            // The adorner is removed through the same layer it was added to. Every field is then
            // reset so the next drag starts empty.
            if (_adornerLayer != null)
            {
                if (_adorner != null)
                {
                    _adornerLayer.Remove(_adorner);
                    _adorner = null;
                }
                _adornerLayer = null;
            }
            _canvas = null;
            _objectDetectionItem = null;
            _relPoint = null;
            _insertPoint = null;
            _lastAbsolutePosition = null;
            _lastRelativePosition = null;
        }
		#endregion
	}
}
