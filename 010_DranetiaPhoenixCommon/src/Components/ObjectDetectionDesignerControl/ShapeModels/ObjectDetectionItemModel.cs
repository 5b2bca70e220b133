using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels
{
    /// <summary>
    /// A shape of the object detection designer: its points in image coordinates, the kind of
    /// shape, the kind of object it detects and the scale the points were drawn at.
    /// </summary>
    public class ObjectDetectionItemModel : SeObservableObject
    {
        private ObjectShapeType _objectShapeType;
        private ObjectDetectionType _objectDetectionType;
        private bool _isEnabled = true;

        public ObjectDetectionItemModel(IList<Point> absolutePoints, ObjectShapeType shapeType,
            ObjectDetectionType objectDetectionType, double scaleFactor)
        {
            AbsolutePoints = absolutePoints ?? new List<Point>();
            _objectShapeType = shapeType;
            _objectDetectionType = objectDetectionType;
            ScaleFactor = scaleFactor;
        }

        public IList<Point> AbsolutePoints { get; }

        public double ScaleFactor { get; }

        public ObjectShapeType ObjectShapeType
        {
            get { return _objectShapeType; }
            set
            {
                if (Set(ref _objectShapeType, value))
                    OnObjectShapeTypeChanged();
            }
        }

        public ObjectDetectionType ObjectDetectionType
        {
            get { return _objectDetectionType; }
            set
            {
                if (Set(ref _objectDetectionType, value))
                    OnObjectDetectionTypeChanged();
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { Set(ref _isEnabled, value); }
        }

        /// <summary>
        /// Left edge of the shape's bounding box on the designer canvas (points times ScaleFactor).
        /// Setting it moves every point.
        /// </summary>
        public double Left
        {
            get { return AbsolutePoints.Count == 0 ? 0 : AbsolutePoints.Min(p => p.X) * ScaleFactor; }
            set { MoveBy((value - Left) / ScaleFactor, 0); }
        }

        /// <summary>
        /// Top edge of the shape's bounding box on the designer canvas. Setting it moves every point.
        /// </summary>
        public double Top
        {
            get { return AbsolutePoints.Count == 0 ? 0 : AbsolutePoints.Min(p => p.Y) * ScaleFactor; }
            set { MoveBy(0, (value - Top) / ScaleFactor); }
        }

        /// <summary>
        /// The points on the canvas relative to Left and Top, in the order of AbsolutePoints.
        /// </summary>
        public IList<ObjectDetectionRelativePoint> RelativePoints
        {
            get
            {
                var left = Left;
                var top = Top;
                return AbsolutePoints.Select(p => new ObjectDetectionRelativePoint(this, p.X * ScaleFactor - left, p.Y * ScaleFactor - top, ScaleFactor)).ToList();
            }
        }

        /// <summary>
        /// The neighbours of a point along the shape's outline: the point before it and the point
        /// after it (the outline closes from the last point to the first when there are three or more).
        /// </summary>
        public IList<ObjectDetectionRelativePoint> GetSiblings(ObjectDetectionRelativePoint point)
        {
            var points = RelativePoints;
            var index = points.ToList().FindIndex(p => p.X == point.X && p.Y == point.Y);
            var siblings = new List<ObjectDetectionRelativePoint>();
            if (index < 0)
            {
                return siblings;
            }

            var closed = points.Count >= 3;
            if (index > 0 || closed)
            {
                siblings.Add(points[(index + points.Count - 1) % points.Count]);
            }

            if (index < points.Count - 1 || closed)
            {
                siblings.Add(points[(index + 1) % points.Count]);
            }

            return siblings;
        }

        private void MoveBy(double dx, double dy)
        {
            for (var i = 0; i < AbsolutePoints.Count; i++)
            {
                AbsolutePoints[i] = new Point(AbsolutePoints[i].X + dx, AbsolutePoints[i].Y + dy);
            }

            RaisePropertyChanged(nameof(Left));
            RaisePropertyChanged(nameof(Top));
        }

        /// <summary>Copies the shape (points, shape kind, detected object kind) to another item.</summary>
        public virtual void CopyTo(ObjectDetectionItemModel copyTo)
        {
            if (!copyTo.AbsolutePoints.SequenceEqual(AbsolutePoints))
            {
                copyTo.AbsolutePoints.Clear();
                foreach (var point in AbsolutePoints)
                    copyTo.AbsolutePoints.Add(point);
            }
            copyTo.ObjectShapeType = ObjectShapeType;
            copyTo.ObjectDetectionType = ObjectDetectionType;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ObjectDetectionItemModel;
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return ObjectShapeType == other.ObjectShapeType
                   && ObjectDetectionType == other.ObjectDetectionType
                   && AbsolutePoints.SequenceEqual(other.AbsolutePoints);
        }

        public override int GetHashCode()
        {
            return ((int)ObjectShapeType * 397) ^ (int)ObjectDetectionType;
        }

        protected virtual void OnObjectShapeTypeChanged()
        {
        }

        protected virtual void OnObjectDetectionTypeChanged()
        {
        }
    }
}
