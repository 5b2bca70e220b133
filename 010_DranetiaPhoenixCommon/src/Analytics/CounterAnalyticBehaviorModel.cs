/*
 * Configures a counting behavior drawn as a Counter shape: count thresholds, a minimum duration
 * with its time unit, labels for the two directions, a schedule for resetting counts, and how
 * events are generated. Clone builds a new instance from a copy of the points, then CopyTo fills
 * in the base fields followed by the counter fields. GetEqualityHash appends those same fields to
 * the base hash, and the base Equals compares through it. For bidirectional counters
 * GenerateEventType is reported as CountOnly whatever value is stored.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;

namespace Dranetia.Phoenix.Common.Analytics
{
    public class CounterAnalyticBehaviorModel : AnalyticBehaviorModel
    {
        #region const
        /// <summary>
        /// Allowed interval ranges for each time unit: for example, 5 to 60 for seconds, 1 to 120
        /// for minutes and 1 to 7 for days.
        /// </summary>
        public const int MIN_INTERVAL_FOR_SECONDS = 5;
        public const int MAX_INTERVAL_FOR_SECONDS = 60;
        public const int MIN_INTERVAL_FOR_MINUTES = 1;
        public const int MAX_INTERVAL_FOR_MINUTES = 120;
        public const int MIN_INTERVAL_FOR_HOURS = 1;
        public const int MAX_INTERVAL_FOR_HOURS = 24;
        public const int MIN_INTERVAL_FOR_DAYS = 1;
        public const int MAX_INTERVAL_FOR_DAYS = 7;
        public const int DIRECTION_LABEL_MAX_LENGTH = 20;
        #endregion // const

        #region members
        private CounterAnalyticType _counterType;
        /// <summary>
        /// Count resets are on by default and recur daily; ResetCountsTime starts at
        /// DateTime.MinValue and ResetCountsDayOfWeek at Sunday, the default values of their types.
        /// </summary>
        private bool _isResetCountsEnabled = true;
        private RecurrenceType _resetCountsRecurrence = RecurrenceType.Daily;
        private DateTime _resetCountsTime;
        private DayOfWeek _resetCountsDayOfWeek;
        /// <summary>
        /// Both count thresholds start at 1 and MinimumDuration at 15, counted in TimeUnit's zero
        /// value until a unit is set.
        /// </summary>
        private int _minimumCount = 1;
        private int _minimumCountWithinWindow = 1;
        private bool _isEventTriggering;
        private int _minimumDuration = 15;
        private TimeUnit _minimumDurationTimeUnit;
        /// <summary>
        /// The direction labels default to strings from the PhoenixStrings resources.
        /// </summary>
        private string _directionInLabel = PhoenixStrings.DNNAnalyticsDirectionInDefaultLabel;
        private string _directionOutLabel = PhoenixStrings.DNNAnalyticsDirectionOutDefaultLabel;
        /// <summary>
        /// This is the stored choice for GenerateEventType, and the getter may report another
        /// value.
        /// </summary>
        private CounterGenerateEventType _generateEventType = CounterGenerateEventType.CountWithinWindow;
        #endregion // data members

        #region construction and initialization
        public CounterAnalyticBehaviorModel(IList<Point> absolutePoints, ObjectDetectionType objectDetectionType, double scaleFactor = 1)
            : base(absolutePoints, ObjectShapeType.Counter, objectDetectionType, scaleFactor)
        {
        }
        #endregion // construction and initialization

        #region derived overrides
        public override void CopyTo(ObjectDetectionItemModel copyTo)
        {
            // The base fields, including Id and Name, are copied first; when copyTo is not a
            // counter, only those base fields are copied.
            base.CopyTo(copyTo);
            var counterModel = copyTo as CounterAnalyticBehaviorModel;
            if (counterModel != null)
            {
                counterModel.CounterType = CounterType;
                counterModel.MinimumCount = MinimumCount;
                counterModel.MinimumCountWithinWindow = MinimumCountWithinWindow;
                counterModel.IsEventTriggering = IsEventTriggering;
                counterModel.MinimumDuration = MinimumDuration;
                counterModel.MinimumDurationTimeUnit = MinimumDurationTimeUnit;
                counterModel.DirectionInLabel = DirectionInLabel;
                counterModel.DirectionOutLabel = DirectionOutLabel;
                counterModel.IsResetCountsEnabled = IsResetCountsEnabled;
                counterModel.ResetCountsRecurrence = ResetCountsRecurrence;
                counterModel.ResetCountsTime = ResetCountsTime;
                counterModel.ResetCountsDayOfWeek = ResetCountsDayOfWeek;
                // The value is read through the getter, so a BiDirectional source writes CountOnly
                // into the target's stored field. If the copy's CounterType is later changed away
                // from BiDirectional, it reports CountOnly instead of the source's stored choice.
                counterModel.GenerateEventType = GenerateEventType;
            }
        }

        /// <summary>
        /// The new points list keeps the clone's geometry apart from this instance's list.
        /// SourceCounterAnalytic is not part of CopyTo, so the clone's value starts null.
        /// </summary>
        public override AnalyticBehaviorModel Clone()
        {
            var clone = new CounterAnalyticBehaviorModel(new List<Point>(AbsolutePoints), ObjectDetectionType, ScaleFactor);
            CopyTo(clone);
            return clone;
        }

        public override byte[] GetEqualityHash()
        {
            // Extends the base hash with every counter setting except SourceCounterAnalytic.
            // GenerateEventType is read through its getter here too, so two BiDirectional counters
            // that store different choices hash alike.
            return HashHelper.AppendToEqualityHash(base.GetEqualityHash(),
                CounterType, MinimumCount, MinimumCountWithinWindow, IsEventTriggering,
                MinimumDuration, MinimumDurationTimeUnit, DirectionInLabel, DirectionOutLabel,
                IsResetCountsEnabled, ResetCountsRecurrence, ResetCountsTime, ResetCountsDayOfWeek, GenerateEventType);
        }

        public override bool Equals(object obj)
        {
            var compareTo = obj as CounterAnalyticBehaviorModel;
            // Requires the other object to be a counter, then defers to the base Equals, which
            // compares the overridden GetEqualityHash above.
            return compareTo != null && base.Equals(compareTo);
        }

        public override int GetHashCode()
        {
            // Reuses the base hash, which is built from Id alone.
            return base.GetHashCode();
        }
        #endregion // derived overrides

        #region public properties
        public CounterAnalyticType CounterType
        {
            get { return _counterType; }
            set { Set(ref _counterType, value); }
        }

        public int MinimumCount
        {
            get { return _minimumCount; }
            set { Set(ref _minimumCount, value); }
        }

        public int MinimumCountWithinWindow
        {
            get { return _minimumCountWithinWindow; }
            set { Set(ref _minimumCountWithinWindow, value); }
        }

        public bool IsEventTriggering
        {
            get { return _isEventTriggering; }
            set { Set(ref _isEventTriggering, value); }
        }

        public int MinimumDuration
        {
            get { return _minimumDuration; }
            set { Set(ref _minimumDuration, value); }
        }

        public TimeUnit MinimumDurationTimeUnit
        {
            get { return _minimumDurationTimeUnit; }
            set { Set(ref _minimumDurationTimeUnit, value); }
        }

        public string DirectionInLabel
        {
            get { return _directionInLabel; }
            set { Set(ref _directionInLabel, value); }
        }

        public string DirectionOutLabel
        {
            get { return _directionOutLabel; }
            set { Set(ref _directionOutLabel, value); }
        }

        public bool IsResetCountsEnabled
        {
            get { return _isResetCountsEnabled; }
            set { Set(ref _isResetCountsEnabled, value); }
        }

        public RecurrenceType ResetCountsRecurrence
        {
            get { return _resetCountsRecurrence; }
            set { Set(ref _resetCountsRecurrence, value); }
        }

        public DateTime ResetCountsTime
        {
            get { return _resetCountsTime; }
            set { Set(ref _resetCountsTime, value); }
        }

        public DayOfWeek ResetCountsDayOfWeek
        {
            get { return _resetCountsDayOfWeek; }
            set { Set(ref _resetCountsDayOfWeek, value); }
        }

        public ICounterAnalytic SourceCounterAnalytic { get; set; }

        /// <summary>
        /// Gets or sets the counter's generate event type.
        /// </summary>
        public CounterGenerateEventType GenerateEventType
        {
            get 
            { 
                // A BiDirectional counter reports CountOnly regardless of the stored value.
                // Setting the property still stores the value through Set, so it reappears if
                // CounterType changes.
                return CounterType == CounterAnalyticType.BiDirectional
                    ? CounterGenerateEventType.CountOnly
                    : _generateEventType; 
            }
            set { Set(ref _generateEventType, value); }
        }
        #endregion // public properties
    }
}
