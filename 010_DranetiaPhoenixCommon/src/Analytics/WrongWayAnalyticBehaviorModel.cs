/*
 * Adds a single angle to the base behavior for wrong-way detection and fixes the shape type to
 * WrongWay. Clone, CopyTo and GetEqualityHash each extend their base versions with that angle, so
 * copies and equality checks cover it as well as the shared behavior fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;

namespace Dranetia.Phoenix.Common.Analytics
{
    /// <summary>
    /// Data model class that stores configuration information for wrong-way analytic behaviors.
    /// </summary>
    public class WrongWayAnalyticBehaviorModel : AnalyticBehaviorModel
    {
        #region data members

        private double _wrongWayAngle;

        #endregion

        public WrongWayAnalyticBehaviorModel(IList<Point> absolutePoints, ObjectDetectionType objectDetectionType,
            double scaleFactor = 1)
            : base(absolutePoints, ObjectShapeType.WrongWay, objectDetectionType, scaleFactor)
        {
        }


        #region public properties

        public double WrongWayAngle
        {
            get { return _wrongWayAngle; }
            set { Set(ref _wrongWayAngle, value); }
        }

        #endregion
        #region derived class overrides
        public override AnalyticBehaviorModel Clone()
        {
            // The point list is copied so the clone's geometry is not shared; CopyTo then fills in
            // the base fields and the angle.
            var wrongWayModel = new WrongWayAnalyticBehaviorModel(new List<Point>(AbsolutePoints),
                                                                  ObjectDetectionType,
                                                                  ScaleFactor);
            CopyTo(wrongWayModel);
            return wrongWayModel;
        }

        public override void CopyTo(ObjectDetectionItemModel copyTo)
        {
            base.CopyTo(copyTo);

            var wrongWayModel = copyTo as WrongWayAnalyticBehaviorModel;
            if (wrongWayModel != null)
            {
                wrongWayModel.WrongWayAngle = WrongWayAngle;
            }
        }

        /// <summary>
        /// The angle is appended after the base fields. Because the base Equals calls this
        /// overridable method, two wrong-way behaviors that differ only in angle are unequal.
        /// </summary>
        public override byte[] GetEqualityHash() => HashHelper.AppendToEqualityHash(base.GetEqualityHash(),
                                                                                    WrongWayAngle);
        public override bool Equals(object obj)
        {
            var compareTo = obj as WrongWayAnalyticBehaviorModel;

            // Returns false for any object that is not a WrongWayAnalyticBehaviorModel before the
            // base comparison runs.
            return compareTo != null && base.Equals(compareTo);
        }

        public override int GetHashCode()
        {
            // Reuses the base hash, which is built from Id alone and agrees with the hash-based
            // Equals.
            return base.GetHashCode();
        }
        #endregion
    }
}
