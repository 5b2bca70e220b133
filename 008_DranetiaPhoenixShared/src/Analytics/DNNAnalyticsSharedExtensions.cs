/*
 * Turns server analytic configurations into the designer's deep neural network session model.
 * ToDNNAnalyticSessionModel drops configs without behaviors and converts each remaining behavior
 * through ToAnalyticBehaviorModel. That method settles the severity and dispatches on behavior
 * type to the zone, wrong-way or counter builder, and each builder finishes with
 * FillAnalyticBehaviorModelProperties. Presets are grouped by PTZ preset name, and the designer
 * resolution comes from the first remaining config's size. The remaining helpers map behavior
 * types to shapes, line counter types to counter types, and time spans to an interval with its
 * unit.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Analytics;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;
using Dranetia.Phoenix.Common.Components.SeverityBar;
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Extensions.NumericExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.DataTypes.Exceptions;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using System;
using System.Windows;

namespace Dranetia.Phoenix.Shared.Analytics
{
    /// <summary>
    /// Extension methods for the deep neural network analytics
    /// </summary>
    public static partial class DNNAnalyticsSharedExtensions
    {
        /// <summary>
        /// Fallback applied when a config carries no MinConfidence; it is then scaled by
        /// ToIntPercent like any server value.
        /// </summary>
        private const float DEFAULT_MINIMUM_CONFIDENCE = 0.5f;

        public static DNNAnalyticSessionModel ToDNNAnalyticSessionModel(
            this IList<ISerAnalyticConfig> configs,
            IList<AnalyticBehaviorType> supportedObjectShapeTypes,
            int defaultSeverity = 6)
        {
            // Configs with no behaviors are excluded from behavior conversion, from preset
            // building and from the resolution lookup, so their presets never appear in the
            // session.
            List<ISerAnalyticConfig> finalConfigs = configs.Where(c => c.AnalyticBehaviors.Count > 0).ToList();

            List<AnalyticBehaviorModel> analyticBehaviorModels = new List<AnalyticBehaviorModel>();
            foreach (ISerAnalyticConfig analyticInfo in finalConfigs)
            {
                foreach (ISerAnalyticBehavior behavior in analyticInfo.AnalyticBehaviors)
                {
                    // A behavior that fails with InvalidTypeException, for example from
                    // ToCounterAnalyticType on an unmapped line counter type, is logged and
                    // skipped so the remaining behaviors still convert.
                    try
                    {
                        AnalyticBehaviorModel behaviorModel = behavior.ToAnalyticBehaviorModel(defaultSeverity);

                        // Null comes back for an unknown behavior type or when the type-specific
                        // geometry is missing; both cases were already logged by the converter.
                        if (behaviorModel == null)
                        {
                            continue;
                        }

                        // The name is copied as is, so it may be null here, whereas
                        // ToAnalyticPresetModels files a null name under the empty-string key.
                        behaviorModel.AssociatedPresetId = analyticInfo.PtzPresetName;
                        analyticBehaviorModels.Add(behaviorModel);
                    }
                    catch (InvalidTypeException ex)
                    {
                        Log.Warn($"Unable to convert detection zone {behavior.Name} because of unknown type {ex.Type}.");
                    }
                }
            }

            // If no config remains or the first one has no size, the resolution falls back to a
            // default Point, giving 0 by 0.
            Point baseReferenceResolution = finalConfigs.FirstOrDefault()?.Size?.ToPoint() ?? new Point();

            // ToObjectShapeType throws for unmapped types, and nothing here catches it, so the
            // exception reaches the caller of this method.
            List<ObjectShapeType> objectShapeTypes = supportedObjectShapeTypes.Select(ToObjectShapeType).ToList();

            DNNAnalyticSessionModel dnnAnalyticModel = new DNNAnalyticSessionModel(analyticBehaviorModels, finalConfigs.ToAnalyticPresetModels())
            {
                DesignerXResolution = (int) baseReferenceResolution.X,
                DesignerYResolution = (int) baseReferenceResolution.Y,
                SupportedObjectShapeTypes = objectShapeTypes
            };

            return dnnAnalyticModel;
        }

        public static IList<AnalyticPresetModel> ToAnalyticPresetModels(this IList<ISerAnalyticConfig> configs)
        {
            // A null or empty input yields an empty list rather than an exception.
            if (configs == null || !configs.Any())
            {
                return new List<AnalyticPresetModel>();
            }

            Dictionary<string, AnalyticPresetModel> dictionary = new Dictionary<string, AnalyticPresetModel>();

            foreach (ISerAnalyticConfig config in configs)
            {
                // All configs with a null preset name share the single empty-string entry.
                string presetName = config.PtzPresetName ?? string.Empty;
                int minConfidence = (config.MinConfidence ?? DEFAULT_MINIMUM_CONFIDENCE).ToIntPercent();

                // The first config for a preset decides its confidence. For example, configs
                // "Gate" at 0.5 and "Gate" at 0.7 give one preset holding the first value, and
                // only a warning records the second.
                if (!dictionary.ContainsKey(presetName))
                {
                    dictionary.Add(presetName, new AnalyticPresetModel(presetName, null, minConfidence));
                }
                else
                {
                    if (dictionary[presetName].MinimumConfidence != minConfidence)
                    {
                        Log.Warn(
                            $"PtzPreset {presetName}: Existing MinimumConfidence for {dictionary[presetName].MinimumConfidence} does not match {minConfidence}.");
                    }
                }
            }

            return dictionary.Values.ToArray();
        }

        public static AnalyticBehaviorModel ToAnalyticBehaviorModel(this ISerAnalyticBehavior behavior, int defaultSeverity = 6)
        {
            // Severity counts as an override only when present and accepted by WithinRange(1, 10);
            // a null or out-of-range value, such as 0, falls back to defaultSeverity, which is 6
            // unless the caller passes another.
            bool overrideDefaultSeverity = behavior.Severity.HasValue && behavior.Severity.Value.WithinRange(1, 10);
            int severity = overrideDefaultSeverity
                ? behavior.Severity.Value.SerToModelSeverity()
                : defaultSeverity;

            // Each builder receives the same resolved severity and override flag, so the common
            // properties stay consistent across behavior types.
            switch (behavior.BehaviorType)
            {
                case AnalyticBehaviorType.Zone:
                    return ToZoneAnalyticBehaviorModel(behavior, severity, overrideDefaultSeverity);

                case AnalyticBehaviorType.WrongWay:
                    return ToWrongWayAnalyticBehaviorModel(behavior, severity, overrideDefaultSeverity);

                case AnalyticBehaviorType.Counter:
                    return ToCounterAnalyticBehaviorModel(behavior, severity, overrideDefaultSeverity);

                default:
                    Log.Warn($"Unknown {behavior.BehaviorType} in advanced analytics.");
                    return null;
            }
        }

        /// <summary>
        /// Counters draw as lines, zones as rectangles and wrong-way areas as polygons; any other
        /// value throws InvalidTypeException with the enum name.
        /// </summary>
        public static ObjectShapeType ToObjectShapeType(this AnalyticBehaviorType analyticBehaviorType)
        {
            switch (analyticBehaviorType)
            {
                case AnalyticBehaviorType.Counter:
                    return ObjectShapeType.Line;

                case AnalyticBehaviorType.Zone:
                    return ObjectShapeType.Rectangle;

                case AnalyticBehaviorType.WrongWay:
                    return ObjectShapeType.Polygon;

                default:
                    throw new InvalidTypeException(System.Enum.GetName(typeof(AnalyticBehaviorType), analyticBehaviorType));
            }
        }

        public static ZoneAnalyticBehaviorModel ToZoneAnalyticBehaviorModel(
            ISerAnalyticBehavior behavior,
            int severity,
            bool overrideDefaultSeverity)
        {
            ISerObjectInZone zone = behavior.ObjectInZone;

            if (zone == null)
            {
                Log.Warn("No object in zone information received from server in advanced analytics.");
                return null;
            }

            // Vertices convert point by point in server order.
            ZoneAnalyticBehaviorModel model = new ZoneAnalyticBehaviorModel(
                zone.Vertices.Select(p => p.ToPoint()).ToList(),
                behavior.ObjectType.ToObjectDetectionType(),
                1d);

            model.FillAnalyticBehaviorModelProperties(behavior, severity, overrideDefaultSeverity);

            return model;
        }

        public static WrongWayAnalyticBehaviorModel ToWrongWayAnalyticBehaviorModel(
            ISerAnalyticBehavior behavior,
            int severity,
            bool overrideDefaultSeverity)
        {
            ISerObjectWrongWayZone wrongWayZone = behavior.ObjectWrongWayZone;

            if (wrongWayZone == null)
            {
                Log.Warn("No wrong way zone information received from server in advanced analytics.");
                return null;
            }

            WrongWayAnalyticBehaviorModel model = new WrongWayAnalyticBehaviorModel(
                wrongWayZone.Zone.Select(p => p.ToPoint()).ToList(),
                behavior.ObjectType.ToObjectDetectionType(),
                1d)
            {
                // A missing direction vector leaves the angle at 0.
                WrongWayAngle = behavior.ObjectWrongWayZone.Vector?.Angle ?? 0
            };

            model.FillAnalyticBehaviorModelProperties(behavior, severity, overrideDefaultSeverity);

            return model;
        }

        public static CounterAnalyticBehaviorModel ToCounterAnalyticBehaviorModel(
            ISerAnalyticBehavior behavior,
            int severity,
            bool overrideDefaultSeverity)
        {
            ISerObjectLineCounter lineCounter = behavior.ObjectLineCounter;

            if (lineCounter == null)
            {
                Log.Warn("No object line counter information received from server in advanced analytics.");
                return null;
            }

            CounterAnalyticBehaviorModel model = new CounterAnalyticBehaviorModel(
                new List<Point> { lineCounter.StartPoint.ToPoint(), lineCounter.EndPoint.ToPoint() },
                behavior.ObjectType.ToObjectDetectionType(),
                1d)
            {
                // A null counter type defaults to Both. The cast requires the server line counter
                // to also implement ICounterAnalytic; otherwise an InvalidCastException escapes,
                // which the caller's InvalidTypeException handler does not catch.
                CounterType = lineCounter.LineCounterType?.ToCounterAnalyticType() ?? CounterAnalyticType.Both,
                DirectionInLabel = lineCounter.LeftCountLabel,
                DirectionOutLabel = lineCounter.RightCountLabel,
                SourceCounterAnalytic = (ICounterAnalytic)lineCounter
            };

            // Triggering needs both a threshold and a window. For example, EventWindowSecs 300
            // becomes a 5 MINUTE duration through ToIntervalAndTimeUnit.
            if (lineCounter.MaxCountThreshold.HasValue && lineCounter.EventWindowSecs.HasValue)
            {
                TimeSpan.FromSeconds(lineCounter.EventWindowSecs.Value).ToIntervalAndTimeUnit(out int minDuration, out TimeUnit timeUnit);
                model.IsEventTriggering = true;
                model.MinimumCount = lineCounter.MaxCountThreshold.Value;
                model.MinimumDuration = minDuration;
                model.MinimumDurationTimeUnit = timeUnit;
            }
            else
            {
                model.IsEventTriggering = false;
            }

            model.FillAnalyticBehaviorModelProperties(behavior, severity, overrideDefaultSeverity);

            return model;
        }

        /// <summary>
        /// Each builder calls this last, after setting its type-specific properties, to copy the
        /// fields every behavior model shares.
        /// </summary>
        private static void FillAnalyticBehaviorModelProperties(
            this AnalyticBehaviorModel model,
            ISerAnalyticBehavior behavior,
            int severity,
            bool overrideDefaultSeverity)
        {
            model.Id = behavior.Id;
            model.Severity = severity;
            model.Name = behavior.Name;
            model.IsEnabled = behavior.Enabled;
            model.OverrideDefaultSeverity = overrideDefaultSeverity;
        }

        /// <summary>
        /// The cascade tries the largest unit first, and the casts truncate. For example, 3600
        /// seconds gives 1 HOUR, and 90 seconds gives 90 SECOND because 0.025 hours and 1.5 minutes
        /// are not whole and 1 minute is not over 60. Likewise, 9000 seconds gives 2 HOUR, because
        /// 150 minutes is over 120, so the half hour is dropped. A zero span has whole total hours
        /// and so yields 0 HOUR.
        /// </summary>
        public static void ToIntervalAndTimeUnit(
            this TimeSpan ts,
            out int interval,
            out TimeUnit timeUnit,
            bool isDaysTimeUnitSupported = false)
        {
            int days = (int)ts.TotalDays;
            int hours = (int)ts.TotalHours;
            int minutes = (int)ts.TotalMinutes;
            int seconds = (int)ts.TotalSeconds;

            // Days are used only when the caller opts in; for example, 25 hours then becomes 1
            // DAY, truncating the extra hour.
            if (isDaysTimeUnitSupported && (ts.TotalDays.IsWholeNumber() || hours > 24))
            {
                interval = days;
                timeUnit = TimeUnit.DAY;
            }
            else if (ts.TotalHours.IsWholeNumber() || minutes > 120)
            {
                interval = hours;
                timeUnit = TimeUnit.HOUR;
            }
            else if (ts.TotalMinutes.IsWholeNumber() || minutes > 60)
            {
                interval = minutes;
                timeUnit = TimeUnit.MINUTE;
            }
            else
            {
                interval = seconds;
                timeUnit = TimeUnit.SECOND;
            }
        }

        /// <summary>
        /// Maps one-to-one; any unmapped value throws InvalidTypeException, which
        /// ToDNNAnalyticSessionModel logs and skips per behavior.
        /// </summary>
        public static CounterAnalyticType ToCounterAnalyticType(this LineCounterType lineCounterType)
        {
            switch (lineCounterType)
            {
                case LineCounterType.IN:
                    return CounterAnalyticType.In;
    
                case LineCounterType.OUT:
                    return CounterAnalyticType.Out;

                case LineCounterType.BOTH:
                    return CounterAnalyticType.Both;

                default:
                    throw new InvalidTypeException(System.Enum.GetName(typeof(LineCounterType), lineCounterType));
            }
        }
    }
}
