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
