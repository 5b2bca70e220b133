/*
 * Converts analytic behaviors, sessions and configs between the desktop model types and the
 * Serenity server interfaces, in both directions. Outgoing, a behavior model's common fields go
 * through one shared mapping, then zone models add their polygon and counter models add their
 * object type and line endpoints. Incoming, server behaviors are rebuilt one at a time, and any
 * that cannot be rebuilt are dropped from the collection rather than failing the whole config.
 * Enum mappers throw ArgumentOutOfRangeException on unmapped values, and the incoming paths catch
 * and debug-log those exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Dranetia.Phoenix.Common.Analytics;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;
using Dranetia.Phoenix.Common.Components.SeverityBar;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;

namespace Dranetia.Phoenix.Shared.Analytics
{
    public static class AnalyticsSharedExtensions
    {
        #region

        /// <summary>
        /// Overwrites the server object in place. Common fields are set first, then each type check
        /// runs independently, so only a counter model writes ObjectType; other models leave it as
        /// it was. An unmapped ObjectShapeType throws before any field is written.
        /// </summary>
        private static void UpdateFromAnalyticBehaviorModel(
            this ISerAnalyticBehavior serAnalyticBehavior,
            AnalyticBehaviorModel analyticBehavior)
        {
            serAnalyticBehavior.BehaviorType = analyticBehavior.ObjectShapeType.ToAnalyticBehaviorType();
            serAnalyticBehavior.Enabled = analyticBehavior.IsEnabled;
            serAnalyticBehavior.Id = analyticBehavior.Id;
            serAnalyticBehavior.Name = analyticBehavior.Name;
            serAnalyticBehavior.Severity = analyticBehavior.Severity.ModelToSerSeverity();

            if (analyticBehavior is ZoneAnalyticBehaviorModel analyticZone)
            {
                serAnalyticBehavior.ObjectInZone = analyticZone.ToSerObjectInZone();
            }

            if (analyticBehavior is CounterAnalyticBehaviorModel analyticCounter)
            {
                serAnalyticBehavior.ObjectType = analyticCounter.ObjectDetectionType.ToAnalyticObjectType();
                serAnalyticBehavior.ObjectLineCounter = analyticCounter.ToSerObjectLineCounter();
            }
        }

        /// <summary>
        /// Only Object and Face are mapped; any other value throws ArgumentOutOfRangeException,
        /// which the outgoing methods do not catch.
        /// </summary>
        private static AnalyticObjectType ToAnalyticObjectType(this ObjectDetectionType objectDetectionType)
        {
            switch (objectDetectionType)
            {
                case ObjectDetectionType.Object:
                {
                    return AnalyticObjectType.Object;
                }

                case ObjectDetectionType.Face:
                {
                    return AnalyticObjectType.Face;
                }

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        /// <summary>
        /// Returns the same instance it was given after mutating it, so a caller can refresh a
        /// behavior object it already holds instead of building a new one.
        /// </summary>
        public static ISerAnalyticBehavior ToSerAnalyticBehavior(
            this IAnalyticSession analyticSession,
            AnalyticBehaviorModel analyticBehavior,
            ISerAnalyticBehavior serAnalyticBehavior)
        {
            serAnalyticBehavior.UpdateFromAnalyticBehaviorModel(analyticBehavior);
            return serAnalyticBehavior;
        }

        /// <summary>
        /// Builds a new server behavior with the same field mapping as
        /// UpdateFromAnalyticBehaviorModel; a change to one mapping needs the same change in the
        /// other to keep created and updated behaviors consistent.
        /// </summary>
        public static ISerNewAnalyticBehavior ToSerNewAnalyticBehavior(
            this IAnalyticSession analyticSession,
            AnalyticBehaviorModel analyticBehavior)
        {
            var newAnalyticBehavior = new SerNewAnalyticBehavior
            {
                BehaviorType = analyticBehavior.ObjectShapeType.ToAnalyticBehaviorType(),
                Enabled = analyticBehavior.IsEnabled,
                Id = analyticBehavior.Id,
                Name = analyticBehavior.Name,
                Severity = analyticBehavior.Severity.ModelToSerSeverity()
            };

            if (analyticBehavior is ZoneAnalyticBehaviorModel analyticZone)
            {
                newAnalyticBehavior.ObjectInZone = analyticZone.ToSerObjectInZone();
            }

            if (analyticBehavior is CounterAnalyticBehaviorModel analyticCounter)
            {
                newAnalyticBehavior.ObjectType = analyticCounter.ObjectDetectionType.ToAnalyticObjectType();
                newAnalyticBehavior.ObjectLineCounter = analyticCounter.ToSerObjectLineCounter();
            }

            return newAnalyticBehavior;
        }

        /// <summary>
        /// Copies only the four identifying fields; behaviors are not included and are converted
        /// separately.
        /// </summary>
        public static ISerNewAnalyticSession ToSerNewAnalyticSession(this IAnalyticSession analyticSession)
        {
            return new SerNewAnalyticSession
            {
                DataEncodingId = analyticSession.DataEncodingId,
                DataSourceId = analyticSession.DataSourceId,
                DeviceId = analyticSession.DeviceId,
                Source = analyticSession.Source
            };
        }

        /// <summary>
        /// Returns null for any behavior type without a branch here (LineTrip included) and for
        /// shapes with too little geometry. For example, a LineCounter whose ObjectLineCounter has
        /// a StartPoint but no EndPoint yields null.
        /// </summary>
        public static AnalyticBehaviorModel ToAnalyticBehaviorModel(this ISerAnalyticBehavior serAnalyticBehavior)
        {
            AnalyticBehaviorModel analyticBehavior = null;
            try
            {
                switch (serAnalyticBehavior.BehaviorType)
                {
                    case AnalyticBehaviorType.LineCounter:

                        // Both endpoints must be present; a counter line is always built from
                        // exactly these two points, in start-to-end order.
                        if (serAnalyticBehavior.ObjectLineCounter?.StartPoint != null
                            && serAnalyticBehavior.ObjectLineCounter?.EndPoint != null)
                        {
                            analyticBehavior = new CounterAnalyticBehaviorModel(
                                new List<Point>
                                {
                                    serAnalyticBehavior.ObjectLineCounter.StartPoint.ToPoint(),
                                    serAnalyticBehavior.ObjectLineCounter.EndPoint.ToPoint()
                                }, serAnalyticBehavior.ObjectType.ToObjectDetectionType())
                            {
                                Severity = serAnalyticBehavior.Severity?.SerToModelSeverity() ?? BehaviorSeverity.Medium
                            };
                        }
                        break;

                    case AnalyticBehaviorType.ZoneInZone:

                        // A zone needs at least one vertex; a null ObjectInZone or null Vertices
                        // makes the comparison false, so no model is built.
                        if (serAnalyticBehavior.ObjectInZone?.Vertices?.Count > 0)
                        {
                            analyticBehavior = new ZoneAnalyticBehaviorModel(
                                serAnalyticBehavior.ObjectInZone.Vertices.Select(v => v.ToPoint()).ToList(), serAnalyticBehavior.ObjectType.ToObjectDetectionType())
                            {
                                // Counter and zone behaviors both read severity back from the
                                // server, and a missing value becomes Medium.
                                Severity = serAnalyticBehavior.Severity?.SerToModelSeverity() ?? BehaviorSeverity.Medium
                            };
                        }
                        break;
                }

                // Shared fields are copied only after a model exists, so nothing here runs for
                // skipped types.
                if (analyticBehavior != null)
                {
                    analyticBehavior.IsEnabled = serAnalyticBehavior.Enabled;
                    analyticBehavior.Id = serAnalyticBehavior.Id;
                    analyticBehavior.Name = serAnalyticBehavior.Name;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed; the method returns whatever was assigned before the
                // throw, which is null if construction itself failed.
                Log.DebugException("Exception occurred while converting a SerAnalyticBehavior to a AnalyticBehaviorModel.", ex);
            }

            return analyticBehavior;
        }

        /// <summary>
        /// Inverse of ToAnalyticObjectType; only Object and Face are mapped and anything else
        /// throws.
        /// </summary>
        public static ObjectDetectionType ToObjectDetectionType(this AnalyticObjectType objectType)
        {
            switch (objectType)
            {
                case AnalyticObjectType.Object:
                {
                    return ObjectDetectionType.Object;
                }

                case AnalyticObjectType.Face:
                {
                    return ObjectDetectionType.Face;
                }

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Trip maps to LineTrip, but ToAnalyticBehaviorModel has no LineTrip branch, so a trip
        /// sent to the server comes back as null and is dropped from any collection built from it.
        /// </summary>
        public static AnalyticBehaviorType ToAnalyticBehaviorType(this ObjectShapeType objectShapeType)
        {
            switch (objectShapeType)
            {
                case ObjectShapeType.Counter:
                {
                    return AnalyticBehaviorType.LineCounter;
                }

                case ObjectShapeType.Zone:
                {
                    return AnalyticBehaviorType.ZoneInZone;
                }

                case ObjectShapeType.Trip:
                {
                    return AnalyticBehaviorType.LineTrip;
                }

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A null model still yields an empty SerObjectInZone with Items left unset. Null
        /// AbsolutePoints sets Items to null; otherwise each absolute point becomes a SerPoint in a
        /// new list.
        /// </summary>
        public static ISerObjectInZone ToSerObjectInZone(this ZoneAnalyticBehaviorModel objectZone)
        {
            var objectZones = new SerObjectInZone();

            if (objectZone != null)
            {
                objectZones.Items = objectZone.AbsolutePoints
                    ?.Select(v => new SerPoint(v))
                    .ToList() is var list && list != null
                    ? new List<SerPoint>(list)
                    : null;
            }

            return objectZones;
        }

        /// <summary>
        /// Only the first two absolute points are sent; with three points, the third is ignored.
        /// With fewer than two, StartPoint and EndPoint stay unset, and such a counter would be
        /// skipped when read back by ToAnalyticBehaviorModel.
        /// </summary>
        public static SerObjectLineCounter ToSerObjectLineCounter(this CounterAnalyticBehaviorModel objectCounter)
        {
            var objectCounters = new SerObjectLineCounter();

            if (objectCounter != null && objectCounter.AbsolutePoints.Count >= 2)
            {
                objectCounters.StartPoint = new SerPoint(objectCounter.AbsolutePoints[0]);
                objectCounters.EndPoint = new SerPoint(objectCounter.AbsolutePoints[1]);
            }

            return objectCounters;
        }

        /// <summary>
        /// A null or empty input gives an empty collection rather than null, so callers can always
        /// use Items.
        /// </summary>
        public static AnalyticBehaviorCollection ToAnalyticBehaviorCollection(
            this IList<ISerAnalyticBehavior> serAnalyticBehaviors)
        {
            var analyticBehaviors = new AnalyticBehaviorCollection();

            if ((serAnalyticBehaviors?.Count ?? 0) > 0)
            {
                foreach (var serAnalyticBehavior in serAnalyticBehaviors)
                {
                    // Each item is converted inside its own try, so one failing behavior is logged
                    // and skipped while the rest are still added; null results are skipped the
                    // same way.
                    try
                    {
                        var ab = serAnalyticBehavior.ToAnalyticBehaviorModel();
                        if (ab != null)
                        {
                            analyticBehaviors.Items.Add(ab);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.DebugException("Exception occurred while converting list of ISerAnalyticBehavior to AnalyticBehaviorCollection.", ex);
                    }
                }
            }

            return analyticBehaviors;
        }

        /// <summary>
        /// Missing behaviors become an empty list and a missing size falls back to the collection's
        /// default resolution, so the config model always has both.
        /// </summary>
        public static AnalyticConfigModel ToAnalyticConfigModel(this ISerAnalyticConfig serAnalyticConfig)
        {
            return new AnalyticConfigModel(
                serAnalyticConfig.AnalyticBehaviors?.ToAnalyticBehaviorCollection().Items
                ?? new List<AnalyticBehaviorModel>())
            {
                Id = serAnalyticConfig.Id,
                Size = serAnalyticConfig.Size?.ToPoint()
                    ?? new Point(AnalyticBehaviorCollection.DEFAULT_XRESOLUTION, AnalyticBehaviorCollection.DEFAULT_YRESOLUTION)
            };
        }

        /// <summary>
        /// Device and data source fields stay null when the embedded objects are absent. The
        /// designer resolution comes from the config size, falling back to the defaults per axis
        /// when the config or size is missing, while AnalyticConfig itself stays null when there is
        /// no config.
        /// </summary>
        public static AnalyticSessionModel ToAnalyticSessionModel(this ISerAnalyticSession serAnalyticSession)
        {
            var analyticSessionModel = new AnalyticSessionModel
            {
                Id = serAnalyticSession.Id,
                DeviceId = serAnalyticSession.EmbeddedDevice?.Id,
                DataSourceId = serAnalyticSession.EmbeddedDataSource?.ID,
                DataSourceIP = serAnalyticSession.EmbeddedDataSource?.IP,
                DeviceName = serAnalyticSession.EmbeddedDevice?.Name,
                DataSourceName = serAnalyticSession.EmbeddedDataSource?.Name,
                DataSourceNumber = serAnalyticSession.EmbeddedDataSource?.Number,
                DataEncodingId = serAnalyticSession.DataEncodingId,
                Source = serAnalyticSession.Source,
                AnalyticConfig = serAnalyticSession.SerAnalyticConfig?.ToAnalyticConfigModel(),
                DesignerXResolution = serAnalyticSession.SerAnalyticConfig?.Size?.Width
                                      ?? AnalyticBehaviorCollection.DEFAULT_XRESOLUTION,
                DesignerYResolution = serAnalyticSession.SerAnalyticConfig?.Size?.Height
                                      ?? AnalyticBehaviorCollection.DEFAULT_YRESOLUTION
            };

            return analyticSessionModel;
        }
    }
}
