/*
 * Defines a zone behavior with no fields beyond the base and fixes the shape type to Zone. Clone
 * copies the point list and then lets the inherited CopyTo copy every base field.
 */
using System.Collections.Generic;
using System.Windows;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;

namespace Dranetia.Phoenix.Common.Analytics
{
    public class ZoneAnalyticBehaviorModel : AnalyticBehaviorModel
    {
        public ZoneAnalyticBehaviorModel(IList<Point> absolutePoints, ObjectDetectionType objectDetectionType,
            double scaleFactor = 1)
             : base(absolutePoints, ObjectShapeType.Zone, objectDetectionType, scaleFactor)
        {
        }

        public override AnalyticBehaviorModel Clone()
        {
            // The new point list keeps the clone's geometry from sharing this instance's list.
            var clonedZone = new ZoneAnalyticBehaviorModel(new List<Point>(AbsolutePoints),
                                                           ObjectDetectionType,
                                                           ScaleFactor);
            CopyTo(clonedZone);
            return clonedZone;
        }

    }
}
