/*
 * Represents one tick on a scrubber ruler: a UTC instant plus the kind and height it was created
 * with, and a horizontal position the caller sets. The local time and the calendar flags
 * (midnight, first day of week, month or year) are computed on first read and cached in nullable
 * fields. Every flag reads LocalDateTime, which converts the UTC instant with the machine's time
 * zone once and then keeps that result. Later changes to the time zone or culture therefore do not
 * change a tick that has already been read.
 */
using System;
using Dranetia.Phoenix.Common.Playback.Scrubber.ViewModel;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    public class RulerTickModel
    {
        #region Fields

        /// <summary>
        /// Null means not yet computed; each getter fills its field on first access and returns the
        /// cached value after that.
        /// </summary>
        private bool? _isMidnight;
        private bool? _isFirstDayOfWeek;
        private bool? _isFirstDayOfMonth;
        private bool? _isFirstDayOfYear;
        private DateTime? _localDateTime;
        /// <summary>
        /// This is the only time value the constructor stores; UtcDateTime, LocalDateTime and all
        /// the flags derive from it.
        /// </summary>
        private readonly DateTimeOffset _utcDateTimeOffset;

        #endregion Fields
        
        #region Constructor

        public RulerTickModel(DateTimeOffset utcDateTimeOffset, TickType tickType, TickHeight tickHeight)
        {
            _utcDateTimeOffset = utcDateTimeOffset;
            TickType = tickType;
            TickHeight = tickHeight;
        }

        #endregion Constructor
        
        #region Properties

        public DateTime UtcDateTime
        {
            get { return _utcDateTimeOffset.UtcDateTime; }
        }

        /// <summary>
        /// Null until a caller assigns a position; ToString then prints an empty Left.
        /// </summary>
        public double? Left
        {
            get;
            set;
        }

        public TickType TickType
        {
            get;
            private set;
        }

        public TickHeight TickHeight
        {
            get;
            private set;
        }

        public bool IsMidnight
        {
            get
            {
                if(!_isMidnight.HasValue)
                {
                    // True only at exactly 00:00:00.0000000 local time; an instant one tick past
                    // midnight gives false.
                    _isMidnight = LocalDateTime.Value.TimeOfDay.Ticks == 0;
                }

                return _isMidnight.Value;
            }
        }

        public bool IsFirstDayOfWeek
        {
            get
            {
                if (!_isFirstDayOfWeek.HasValue)
                {
                    // Uses the current culture's first day of week at first read, for example
                    // Sunday in en-US and Monday in de-DE.
                    _isFirstDayOfWeek = LocalDateTime.Value.DayOfWeek == System.Globalization.DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
                }

                return _isFirstDayOfWeek.Value;
            }
        }

        public bool IsFirstDayOfMonth
        {
            get
            {
                if(!_isFirstDayOfMonth.HasValue)
                {
                    // The check uses the local day, so in a zone ahead of UTC, an instant late on
                    // the last UTC day of a month counts as the first of the next month.
                    _isFirstDayOfMonth = LocalDateTime.Value.Day == 1;
                }

                return _isFirstDayOfMonth.Value;
            }
        }

        public bool IsFirstDayOfYear
        {
            get
            {
                if(!_isFirstDayOfYear.HasValue)
                {
                    _isFirstDayOfYear = LocalDateTime.Value.DayOfYear == 1;
                }

                return _isFirstDayOfYear.Value;
            }
        }

        /// <summary>
        /// Returns a value after the first read despite the nullable type, which the .Value calls
        /// in the flags above depend on.
        /// </summary>
        public DateTime? LocalDateTime
        {
            get
            {
                if(!_localDateTime.HasValue)
                {
                    _localDateTime = _utcDateTimeOffset.LocalDateTime;
                }

                return _localDateTime;
            }
        }

        #endregion Properties

        #region Methods

        public override string ToString()
        {
            return string.Format("{0}, TickType={1}, Left={2}, IsMidnight={3}, TickHeight={4}", LocalDateTime, TickType, Left, IsMidnight, TickHeight);
        }
        #endregion Methods
    }
}
