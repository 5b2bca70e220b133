/*
 * Draws a time ruler onto the view's canvas. It builds a dictionary of tick marks keyed by UTC
 * time that covers a buffered span around the visible range, then on each draw places one
 * rectangle per visible tick and one text label per large tick. DrawRange is the entry point: it
 * rebuilds the list through UpdateTickList only when the force flag, the cached span or the zoom
 * level calls for it, and otherwise redraws from the cached list. UpdateTickList picks a zoom
 * level and calls the Add...Ticks methods, which share AddTicks to lay ticks from clean local-time
 * anchors, starting over at each daylight saving transition.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    /// <summary>
    /// 
    /// The key concept here is that our primary axis is UTC time. Ticks, positioned against the local time axis,
    /// represent key points in UTC time. We want to display time in local time, but without time skipping
    /// (which is a consequence of DST). The term "clean" used throughout this class means that the ticks 
    /// attempt to represent "even" moments in local time (such as every 15 minutes, etc...)
    /// 
    /// Large, Medium, Small, Tiny Ticks, and Midnight Ticks:
    ///   These just measure how tall the tick is. Midnight ticks are just slightly longer than other ticks
    ///   to make the Midnight point in time stand out. There is no logic based around their size.
    ///
    /// Two modes of tick visibility: 1) Hide Clipped Ticks (ruler only shows complete ticks) and 2) Show Clipped Ticks
    /// 
    /// Ticks to be displayed are determined based on the scope of the ruler. It seems most sane to display times, or 
    /// tick marks, that are intuitive. For example, at a particular scope, we want to show ticks every 10 Minutes.
    /// What would 10 minute buckets look like on a ruler that show "clean" tick marks. Since 10 is not an even
    /// divisor of 60, we would not expect to see a "clean" tick every 10 miuntes, and that's the point. The nature
    /// of time keeping is that it's messy. What would be useful is for us to use a contextually smaller tick
    /// (1 minute ticks), so that each 10 minute bucket is evenly visible on the scrubber. Consequently, each of
    /// these 10 minute buckets would should contain 10 - one minute ticks.
    /// 
    /// Methods that end in "Ticks" (such as AddOneSecondTicks) are the scope manipulation methods. This means
    /// that the methods are responsible for building a list of "clean" ticks spanning a wide range of times
    /// so that the ruler can smoothly scroll and zoom without having to update the tick list. See Class Member
    /// "_tickListZoomLevel" for how often we choose to recalculate the tick list.
    /// 
    /// At each of the "scopes" (See ticks lists in UpdateTickList method), we should add caught all of the 
    /// larger size ticks and the smaller size ticks that are applicable at that scope. There is no rule
    /// regarding tick sizes being mutually exclusive. One scope may show Large, Small, and Tiny ticks.
    /// 
    /// Methods that end in "TickHeight" are the acutal Drawing methods and happen very little during the
    /// life of an iteration of the ruler.
    /// 
    /// </summary>
    public class RulerHelper
    {
        /// <summary>
        /// Minimum pixel gap between neighbouring ticks of one height; a height whose first
        /// measured gap is smaller than this is not drawn at all.
        /// </summary>
        private const double MIN_TICK_SPACING_TO_BE_VISIBLE = 4.0;

        /// <summary>
        /// Width of each ruler tick
        /// </summary>
        private const double TICK_WIDTH = 1;

        /// <summary>
        /// Midnight ticks are drawn two pixels wide so the day boundary stands out; every other
        /// tick uses TICK_WIDTH.
        /// </summary>
        private const double TICK_WIDTH_MIDNIGHT = 2;

        /// <summary>
        /// Height of each medium ruler tick
        /// </summary>
        private const double TICK_HEIGHT_MEDIUM = 9;

        /// <summary>
        /// Height of each small ruler tick
        /// </summary>
        private const double TICK_HEIGHT_SMALL = 6;

        /// <summary>
        /// Height of each tiny ruler tick
        /// </summary>
        private const double TICK_HEIGHT_TINY = 3;

        /// <summary>
        /// Thresholds in minutes that UpdateTickList compares against the view scope to pick a zoom
        /// level.
        /// </summary>
        private const double MINUTES_IN_ONE_HOUR = 60;
        private const double MINUTES_IN_THREE_HOURS = 60*3;
        private const double MINUTES_IN_SIX_HOURS = 60*6;
        private const double MINUTES_IN_ONE_DAY = 60*24;
        private const double MINUTES_IN_ONE_WEEK = MINUTES_IN_ONE_DAY * 7;
        /// <summary>
        /// A month is taken as 30 days and a year as 365.25 days, so these thresholds are
        /// approximate.
        /// </summary>
        private const double MINUTES_IN_ONE_MONTH = MINUTES_IN_ONE_DAY * 30;
        private const double MINUTES_IN_ONE_YEAR = MINUTES_IN_ONE_DAY * 365.25;

        /// <summary>
        /// All ticks of the current list, keyed by UTC time so that two tick types landing on the
        /// same instant share one entry; a later add replaces the earlier one.
        /// </summary>
        private readonly Dictionary<DateTime, RulerTickModel> _ticks = new Dictionary<DateTime, RulerTickModel>();
        /// <summary>
        /// Height assigned to each tick type by the last list build; GetTickHeight reads it, so a
        /// type must be registered here before its ticks are drawn.
        /// </summary>
        private readonly Dictionary<TickType, TickHeight> _tickHeightsByType = new Dictionary<TickType, TickHeight>();
        /// <summary>
        /// Heights not used by the current zoom level. UpdateTickList adds all four and each
        /// AddTicks call removes the height it used, so the count tells
        /// DetermineTickHeightVisibilities how many heights it still has to decide.
        /// </summary>
        private readonly List<TickHeight> _hiddenTickHeightTypes = new List<TickHeight>();
        /// <summary>
        /// Pixel gap between the first two large ticks measured in the last draw; it limits label
        /// width and chooses the short label format.
        /// </summary>
        private double _largeTickSpacing;
        /// <summary>
        /// Bounds of the span the current tick list covers, that is the requested range widened by
        /// TickListStartBuffer on each side; null until the first build.
        /// </summary>
        private DateTimeOffset? _tickListStartUtc;
        private DateTimeOffset? _tickListEndUtc;
        protected IRulerView _rulerView;
        /// <summary>
        /// Zoom level of the current list, either the one passed in or the one derived from the
        /// scope.
        /// </summary>
        private RulerZoomLevel? _tickListZoomLevel;
        private readonly RulerDateTimeFormatHelper _rulerDateTimeFormatHelper;
        protected DateTime _startRangeUtc;
        
        /// <summary>
        /// Default buffer is one full view scope, so the list covers one screen to the left and one
        /// to the right of the range. For example, a 30 minute scope over 10:00 to 10:30 builds
        /// ticks for 9:30 to 11:00.
        /// </summary>
        public virtual TimeSpan TickListStartBuffer => TimeSpan.FromMinutes(_rulerView.ScopeInMinutes);

        public RulerHelper(IRulerView rulerView)
        {
            _rulerView = rulerView;
            _rulerDateTimeFormatHelper = new RulerDateTimeFormatHelper();
        }

        /// <summary>
        /// Renders the ruler for a UTC range. Nothing happens for an empty or reversed range.
        /// forceUpdateTicks rebuilds the list unconditionally, zoomLevel overrides the scope-based
        /// choice, and hideClippedTicks drops ticks after the end of the range.
        /// </summary>
        public void DrawRange(DateTime startRange, DateTime endRange, bool forceUpdateTicks = false, RulerZoomLevel? zoomLevel = null, bool hideClippedTicks = false)
        {
            if (startRange >= endRange) return;

            _startRangeUtc = startRange;

            Stopwatch stopWatch = Stopwatch.StartNew();
            bool redrawTicks = true;

            // The cached list is reused only when both bounds are known, the new range lies inside
            // them and the requested zoom level equals the stored one; anything else rebuilds.
            if (!forceUpdateTicks && _tickListStartUtc != null && _tickListEndUtc != null &&
                startRange >= _tickListStartUtc && endRange <= _tickListEndUtc && zoomLevel == _tickListZoomLevel)
            {
                redrawTicks = false;
            }

            if (redrawTicks)
            {
                // UpdateTickList returns without changes when the view is not ready, in which case
                // the old ticks are drawn again.
                UpdateTickList(startRange, endRange, zoomLevel);
            }

            // The canvas is redrawn even from the cached list: a pan inside the cached span still
            // moves every tick, and the clipping depends on the new end of the range.
            DrawChildren(startRange, endRange, hideClippedTicks);
            stopWatch.Stop();
        }

        /// <summary>
        /// Clear any ticks created by this helper.
        /// </summary>
        public void ClearTicks()
        {
            // The cached bounds and zoom level are left as they are; only the ticks, the height
            // map and the hidden list are emptied.
            _rulerView.RulerCanvas.Children.Clear();
            _ticks.Clear();
            _tickHeightsByType.Clear();
            _hiddenTickHeightTypes.Clear();
        }

        private void DrawChildren(DateTime startRangeUtc, DateTime endRangeUtc, bool hideClippedTicks)
        {
            // Every draw starts from an empty canvas; all rectangles and labels are created anew.
            _rulerView.RulerCanvas.Children.Clear();
            // closes gaps
            double width = _rulerView.RulerCanvas.ActualWidth;
            double height = _rulerView.RulerCanvas.ActualHeight;

            // Heights left undecided come back as null and are treated as hidden by the filter
            // below.
            Dictionary<TickHeight, bool?> tickHeightVisible = DetermineTickHeightVisibilities(width);

            IEnumerable<RulerTickModel> ticksToRender = _ticks.Select(k => k.Value).Where(t =>
                {
                    // Large ticks before the start are kept so that a label whose tick lies just
                    // off the left edge can still show; smaller ticks there are dropped.
                    if (tickHeightVisible[t.TickHeight] != true) return false;
                    if (t.UtcDateTime < startRangeUtc && t.TickHeight != TickHeight.LARGE) return false;
                    if (t.UtcDateTime > endRangeUtc && hideClippedTicks) return false;

                    return true;
                }
            );

            int numRendered = 0;
            foreach (RulerTickModel tick in ticksToRender)
            {
                double tickCenter = _rulerView.DateTimeToPixel(tick.UtcDateTime);

                // only render large and above ticks as partial ticks.
                bool isPartialTick = tickCenter < 0 && (tick.TickHeight != TickHeight.LARGE || tickCenter < -200);

                // A tick left of the canvas is skipped unless it is large and no more than 200
                // pixels off, so only large ticks appear as partial ticks with their labels
                // running into view.
                if (isPartialTick) continue;

                // Large ticks fill the whole canvas height; smaller ones use fixed heights, and
                // all are aligned to the bottom edge.
                double tickHeight = GetTickHeight(tick, height);
                double tickTop = height - tickHeight;

                var tickRectangle = new Rectangle
                    {
                        Height = tickHeight,
                        Width = tick.IsMidnight ? TICK_WIDTH_MIDNIGHT : TICK_WIDTH,
                    };

                Canvas.SetTop(tickRectangle, tickTop);
                // closes gaps
                Canvas.SetLeft(tickRectangle, Math.Round(tickCenter - (tickRectangle.Width / 2)));

                _rulerView.RulerCanvas.Children.Add(tickRectangle);
                ++numRendered;

                // Only large ticks get a label, placed at the top of the canvas with its left edge
                // on the tick.
                if (tick.TickHeight == TickHeight.LARGE)
                {
                    var tickText = new TextBlock();

                    tickText.Text = GetTickText(tick, false);

                    // The label is measured without limits so its natural width can be compared
                    // with the spacing between large ticks.
                    tickText.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                    // The width allowed is the large tick spacing minus the margins plus two
                    // pixels, and never less than zero.
                    double maxTextWidth = _largeTickSpacing - tickText.Margin.Left - tickText.Margin.Right + 2;
                    if (maxTextWidth < 0) maxTextWidth = 0;

                    tickText.MaxWidth = maxTextWidth;

                    // When the full label is wider than the gap to the next large tick, the
                    // shorter limited-space format is used.
                    if (tickText.DesiredSize.Width > _largeTickSpacing) tickText.Text = GetTickText(tick, true);

                    Canvas.SetTop(tickText, 0);
                    Canvas.SetLeft(tickText, tickCenter);

                    _rulerView.RulerCanvas.Children.Add(tickText);
                }
            }
        }

        /// <summary>
        /// Chooses a format from the tick type, midnight flag and available space, then formats the
        /// tick's local time. LocalDateTime must have a value.
        /// </summary>
        protected virtual string GetTickText(RulerTickModel tick, bool limitedSpace)
        {
            DateTime localDateTime = tick.LocalDateTime.Value;
            string format;

            // In limited space the branch depends on the local minute alone: a tick at 10:00:30
            // goes to the hour branch even for a seconds tick type, while 10:05:30 goes to the
            // seconds branch.
            if (limitedSpace)
            {
                // Minutes view
                if (localDateTime.Minute == 0)
                {
                    // Always display Month for this tick zoom level.
                    if (LabelNeedsMonth(tick.TickType))
                    {
                        format = _rulerDateTimeFormatHelper.ShortYearMonthPattern;
                    }
                    else
                    {
                        format = tick.IsMidnight ? _rulerDateTimeFormatHelper.ShortMonthDayPatternMidnightTicks : _rulerDateTimeFormatHelper.ShortTimeHourFormatScrubber;
                    }
                }
                else // seconds view
                {
                    if (LabelNeedsSeconds(tick.TickType))
                    {
                        format = _rulerDateTimeFormatHelper.ShortTimeFormatWithSecondsCommonTicks;
                    }
                    else
                    {
                        format = _rulerDateTimeFormatHelper.ShortTimeMinuteFormatCommonTicks;
                    }
                }
            }
            else
            {
                if (LabelNeedsSeconds(tick.TickType))
                {
                    format = tick.IsMidnight ? _rulerDateTimeFormatHelper.LongDateTimeFormatMidnightTicks : _rulerDateTimeFormatHelper.LongTimeFormatWithSecondsCommonTicks;
                }
                else if (LabelNeedsMonth(tick.TickType))
                {
                    format = _rulerDateTimeFormatHelper.YearMonthPattern;
                }
                else
                {
                    format = tick.IsMidnight ? _rulerDateTimeFormatHelper.LongDateTimeFormatMidnightTicks : _rulerDateTimeFormatHelper.ShortTimePattern;
                }
            }

            // The formatted text is passed through string.Format again with the current culture
            // before it is returned.
            return string.Format(CultureInfo.CurrentCulture, localDateTime.ToString(format, DateTimeExtensions.GetDateFormat(CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// Decides for each height whether its ticks are far enough apart to draw, and stores each
        /// evaluated tick's pixel position in Left. Only the first measured gap for each height is
        /// checked, on the assumption that spacing is uniform across the list.
        /// </summary>
        private Dictionary<TickHeight, bool?> DetermineTickHeightVisibilities(double canvasWidth)
        {
            var tickHeightVisible = new Dictionary<TickHeight, bool?> {
                { TickHeight.LARGE, null },
                { TickHeight.MEDIUM, null },
                { TickHeight.SMALL, null },
                { TickHeight.TINY, null }
            };

            var tickHeightPrevious = new Dictionary<TickHeight, RulerTickModel>() {
                { TickHeight.LARGE, null },
                { TickHeight.MEDIUM, null },
                { TickHeight.SMALL, null },
                { TickHeight.TINY, null }
            };

            // Example: the Day zoom level uses SMALL and LARGE, so TINY and MEDIUM stay in the
            // hidden list and only two heights are left to decide.
            int numToDetermine = tickHeightVisible.Count - _hiddenTickHeightTypes.Count;
            int ticksEvaluated = 0;
            foreach (var keyValuePair in _ticks)
            {
                ++ticksEvaluated;
                RulerTickModel currentTick = keyValuePair.Value;

                currentTick.Left = _rulerView.DateTimeToPixel(currentTick.UtcDateTime);

                // A height is decided the first time a tick of that height follows a reference
                // tick; heights already decided are not measured again.
                if (!tickHeightVisible[currentTick.TickHeight].HasValue && tickHeightPrevious[currentTick.TickHeight] != null)
                {
                    // The reference is the last tick of equal or greater height, so with medium
                    // ticks every 10 seconds drawn at 2 pixels per second the gap is 20 pixels,
                    // which is visible.
                    tickHeightVisible[currentTick.TickHeight] = currentTick.Left.Value - tickHeightPrevious[currentTick.TickHeight].Left.Value >= MIN_TICK_SPACING_TO_BE_VISIBLE;
                    --numToDetermine;

                    // The same first large gap is kept for label sizing in DrawChildren.
                    if (currentTick.TickHeight == TickHeight.LARGE)
                        _largeTickSpacing = currentTick.Left.Value - tickHeightPrevious[currentTick.TickHeight].Left.Value;

                    // Returns as soon as every used height is decided, so on long lists only the
                    // first few ticks are converted to pixels here.
                    if (numToDetermine <= 0) return tickHeightVisible;
                }

                // A larger tick also marks a boundary for every smaller height, so a small tick's
                // gap is measured from the nearest preceding tick of small or larger height.
                switch (currentTick.TickHeight)
                {
                    case TickHeight.LARGE:
                        tickHeightPrevious[TickHeight.LARGE] = currentTick;
                        tickHeightPrevious[TickHeight.MEDIUM] = currentTick;
                        tickHeightPrevious[TickHeight.SMALL] = currentTick;
                        tickHeightPrevious[TickHeight.TINY] = currentTick;
                        break;
                    case TickHeight.MEDIUM:
                        tickHeightPrevious[TickHeight.MEDIUM] = currentTick;
                        tickHeightPrevious[TickHeight.SMALL] = currentTick;
                        tickHeightPrevious[TickHeight.TINY] = currentTick;
                        break;
                    case TickHeight.SMALL:
                        tickHeightPrevious[TickHeight.SMALL] = currentTick;
                        tickHeightPrevious[TickHeight.TINY] = currentTick;
                        break;
                    case TickHeight.TINY:
                        tickHeightPrevious[TickHeight.TINY] = currentTick;
                        break;
                }
            }

            return tickHeightVisible;
        }

        /// <summary>
        /// Looks the height up by tick type rather than by the tick's own height field; any value
        /// outside the four heights gives zero.
        /// </summary>
        private double GetTickHeight(RulerTickModel tick, double fullHeight)
        {
            switch (_tickHeightsByType[tick.TickType])
            {
                case TickHeight.LARGE:
                    return fullHeight;
                case TickHeight.MEDIUM:
                    return TICK_HEIGHT_MEDIUM;
                case TickHeight.SMALL:
                    return TICK_HEIGHT_SMALL;
                case TickHeight.TINY:
                    return TICK_HEIGHT_TINY;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rebuilds the whole tick list for the range and a chosen zoom level, and does nothing
        /// while the view is not ready.
        /// </summary>
        private void UpdateTickList(DateTime startUtc, DateTime endUtc, RulerZoomLevel? zoomLevel)
        {
            if (!_rulerView.IsReady) return;

            ClearTicks();

            // All four heights start hidden; each AddTicks call below removes the one it uses.
            HideTicks(TickHeight.TINY);
            HideTicks(TickHeight.SMALL);
            HideTicks(TickHeight.MEDIUM);
            HideTicks(TickHeight.LARGE);

            // Both bounds are widened by the buffer so that panning within one scope keeps the
            // cached list valid.
            TimeSpan buffer = TickListStartBuffer;

            _tickListStartUtc = startUtc.Subtract(buffer);
            _tickListEndUtc = endUtc.Add(buffer);

            // An explicit zoom level wins; otherwise the level comes from the view scope. For
            // example, a 45 minute scope is above 30 and at most 60, which selects FifteenMinute.
            // TenMinute is never picked by the scope chain and is used only when passed in.
            if (zoomLevel != null)
            {
                _tickListZoomLevel = zoomLevel.Value;
            }
            else
            {
                double minutesInView = _rulerView.ScopeInMinutes;

                if (minutesInView < 0.2) _tickListZoomLevel = RulerZoomLevel.Second;
                else if (minutesInView <= 0.5) _tickListZoomLevel = RulerZoomLevel.FiveSecond;
                else if (minutesInView <= 2) _tickListZoomLevel = RulerZoomLevel.ThirtySecond;
                else if (minutesInView <= 5) _tickListZoomLevel = RulerZoomLevel.Minute;
                else if (minutesInView <= 30) _tickListZoomLevel = RulerZoomLevel.FiveMinute;
                else if (minutesInView <= MINUTES_IN_ONE_HOUR) _tickListZoomLevel = RulerZoomLevel.FifteenMinute;
                else if (minutesInView <= MINUTES_IN_THREE_HOURS) _tickListZoomLevel = RulerZoomLevel.ThirtyMinute;
                else if (minutesInView <= MINUTES_IN_SIX_HOURS) _tickListZoomLevel = RulerZoomLevel.Hour;
                else if (minutesInView <= MINUTES_IN_ONE_DAY) _tickListZoomLevel = RulerZoomLevel.SixHour;
                else if (minutesInView <= MINUTES_IN_ONE_WEEK) _tickListZoomLevel = RulerZoomLevel.Day;
                else if (minutesInView <= MINUTES_IN_ONE_MONTH) _tickListZoomLevel = RulerZoomLevel.Week;
                else if (minutesInView <= MINUTES_IN_ONE_YEAR) _tickListZoomLevel = RulerZoomLevel.Month;
                else _tickListZoomLevel = RulerZoomLevel.Year;
            }

            // Within each level the finer ticks are added first and the largest last, so where
            // times coincide the larger tick replaces the smaller one in the dictionary.
            switch (_tickListZoomLevel)
            {
                case RulerZoomLevel.Second:
                    {
                        AddOneSecondTicks(TickHeight.LARGE);      
                        break;
                    }
                case RulerZoomLevel.FiveSecond:
                    {
                        AddOneSecondTicks(TickHeight.SMALL);
                        AddFiveSecondTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.ThirtySecond:
                    {
                        AddOneSecondTicks(TickHeight.TINY);
                        AddTenSecondTicks(TickHeight.MEDIUM);
                        AddThirtySecondTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.Minute:
                    {
                        AddFiveSecondTicks(TickHeight.TINY);
                        AddTenSecondTicks(TickHeight.SMALL);
                        AddThirtySecondTicks(TickHeight.MEDIUM);
                        AddOneMinuteTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.FiveMinute:
                    {
                        AddThirtySecondTicks(TickHeight.TINY);
                        AddOneMinuteTicks(TickHeight.MEDIUM);
                        AddFiveMinuteTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.TenMinute:
                    {
                        AddOneMinuteTicks(TickHeight.TINY);
                        AddFiveMinuteTicks(TickHeight.MEDIUM);
                        AddTenMinuteTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.FifteenMinute:
                    {
                        AddOneMinuteTicks(TickHeight.TINY);
                        AddFiveMinuteTicks(TickHeight.MEDIUM);
                        AddFifteenMinuteTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.ThirtyMinute:
                    {
                        AddOneMinuteTicks(TickHeight.TINY);
                        AddFiveMinuteTicks(TickHeight.SMALL);
                        AddFifteenMinuteTicks(TickHeight.MEDIUM);
                        AddThirtyMinuteTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.Hour:
                    {
                        AddFiveMinuteTicks(TickHeight.TINY);
                        AddFifteenMinuteTicks(TickHeight.SMALL);
                        AddThirtyMinuteTicks(TickHeight.MEDIUM);
                        AddOneHourTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.SixHour:
                    {
                        AddThirtyMinuteTicks(TickHeight.TINY);
                        AddOneHourTicks(TickHeight.MEDIUM);
                        AddSixHourTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.Day:
                    {
                        AddSixHourTicks(TickHeight.SMALL);
                        AddOneDayTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.Week:
                    {
                        AddOneDayTicks(TickHeight.SMALL);
                        AddOneWeekTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.Month:
                    {
                        AddOneDayTicks(TickHeight.TINY);
                        AddOneWeekTicks(TickHeight.MEDIUM);
                        AddOneMonthTicks(TickHeight.LARGE);
                        break;
                    }
                case RulerZoomLevel.Year:
                    {
                        AddOneMonthTicks(TickHeight.SMALL);
                        AddOneYearTicks(TickHeight.LARGE);
                        break;
                    }
                // Any other level falls back to month and year ticks and logs a warning.
                default:
                    {
                        AddOneMonthTicks(TickHeight.SMALL);
                        AddOneYearTicks(TickHeight.LARGE);
                        Log.Warn($"{_tickListZoomLevel} not explicitly supported.");
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes one occurrence of the height from the hidden list.
        /// </summary>
        private void ShowTicks(TickHeight tickHeight)
        {
            _hiddenTickHeightTypes.Remove(tickHeight);
        }

        /// <summary>
        /// Marks a height as unused; UpdateTickList calls this for all four after clearing, so the
        /// list holds no duplicates.
        /// </summary>
        private void HideTicks(TickHeight tickHeight)
        {
            _hiddenTickHeightTypes.Add(tickHeight);
        }

        /// <summary>
        /// Adds ticks of one type across the cached span. A null span means calendar steps in
        /// GetNextTick; otherwise the span is a fixed step. startDateFormat truncates a local time
        /// to the clean anchor the ticks are counted from.
        /// </summary>
        private void AddTicks(TimeSpan? spanBetweenTicks, TickType tickType, string startDateFormat, TickHeight tickHeight)
        {
            // The span is split at the daylight saving transitions returned for the cached range,
            // so each segment has a single UTC offset.
            var daylightBreaks = _tickListStartUtc.Value.GetDaylightSavingsTransitionsInRange(_tickListEndUtc.Value);

            // The end of the span is appended as the last break, so the final segment, or the
            // whole span when there are no transitions, is processed too.
            daylightBreaks.Add(_tickListEndUtc.Value);

            DateTimeOffset processTime;
            DateTimeOffset startTime = _tickListStartUtc.Value;

            foreach (DateTimeOffset breakTime in daylightBreaks)
            {
                try
                {
                    // Formatting with the anchor pattern zeroes the finer fields; for example
                    // "{0:yyyy-MM-dd HH:00:00}" turns local 10:37:12 into 10:00:00, which is
                    // parsed back as the clean anchor. The six-hour pattern anchors on midnight,
                    // giving 00, 06, 12 and 18 local.
                    var localStartTime = DateTime.Parse(string.Format(startDateFormat, startTime.LocalDateTime.AddMilliseconds(1)));

                    // don't assume Local, be explicit about its kind.
                    localStartTime = DateTime.SpecifyKind(localStartTime, DateTimeKind.Local);

                    // The anchor is converted to UTC because ticks are stepped and stored in UTC.
                    processTime = localStartTime.ToUniversalTime();

                    // The anchor may lie before the segment start; the inner loop skips those
                    // steps, so the first tick is the first clean time inside the segment.
                    processTime = AddTicks(spanBetweenTicks, tickType, tickHeight, processTime, startTime, breakTime);

                    // The next segment starts at this break and re-anchors in local time, so after
                    // an offset change the ticks still fall on even local times.
                    startTime = breakTime;
                }
                catch (Exception e)
                {
                    // A failing segment is logged and skipped; startTime is not advanced, so the
                    // next segment begins at the same start.
                    Log.DebugException(e);
                }
            }

            SetTickTypeHeight(tickType, tickHeight);
            ShowTicks(tickHeight);
        }

        /// <summary>
        /// Steps from processTime up to endTime inclusive, adds ticks not earlier than startTime,
        /// and returns the first time past endTime.
        /// </summary>
        private DateTimeOffset AddTicks(TimeSpan? spanBetweenTicks, TickType tickType, TickHeight tickHeight, DateTimeOffset processTime, DateTimeOffset startTime, DateTimeOffset endTime)
        {
            for (; processTime <= endTime; processTime = GetNextTick(processTime, tickType, spanBetweenTicks))
            {
                if (processTime < startTime) continue;

                var tickModel = new RulerTickModel(processTime, tickType, tickHeight);

                // A tick sitting exactly on a segment boundary can be produced twice; the later
                // model replaces the earlier one.
                if (_ticks.ContainsKey(tickModel.UtcDateTime))
                {
                    // Duplicate tick time.
                    // replace with the larger tick version
                    _ticks[tickModel.UtcDateTime] = tickModel;
                }
                else
                {
                    _ticks.Add(tickModel.UtcDateTime, tickModel);
                }
            }

            return processTime;
        }

        /// <summary>
        /// With a fixed span the step is plain UTC arithmetic. Without one, the step is a calendar
        /// step on local time, so day, week, month and year ticks stay on local midnight across
        /// offset changes.
        /// </summary>
        private static DateTimeOffset GetNextTick(DateTimeOffset currentTick, TickType tickType, TimeSpan? spanBetweenTicks)
        {
            if (!spanBetweenTicks.HasValue)
            {
                var localTime = currentTick.LocalDateTime;
                switch (tickType)
                {
                    case TickType.ONE_DAY:
                        localTime = CultureInfo.CurrentCulture.Calendar.AddDays(localTime, 1);
                        break;
                    case TickType.ONE_WEEK:
                        localTime = CultureInfo.CurrentCulture.Calendar.AddDays(localTime, 7);
                        break;
                    case TickType.ONE_MONTH:
                        localTime = CultureInfo.CurrentCulture.Calendar.AddMonths(localTime, 1);
                        break;
                    case TickType.ONE_YEAR:
                        localTime = CultureInfo.CurrentCulture.Calendar.AddYears(localTime, 1);
                        break;
                    default:
                        // Only the four calendar types may be stepped without a span; any other
                        // type throws here.
                        throw new ArgumentException("Need to implement new logic for given tickType", nameof(tickType));
                }
                // The local result is turned back into an offset value using the local offset at
                // that moment.
                return new DateTimeOffset(localTime);
            }
            else
            {
                return currentTick.Add(spanBetweenTicks.Value);
            }
        }

        /// <summary>
        /// Records or overwrites the height for a tick type.
        /// </summary>
        private void SetTickTypeHeight(TickType tickType, TickHeight tickHeight)
        {
            if (_tickHeightsByType.ContainsKey(tickType))
            {
                _tickHeightsByType[tickType] = tickHeight;
            }
            else
            {
                _tickHeightsByType.Add(tickType, tickHeight);
            }
        }

        /// <summary>
        /// The pattern keeps only the year, so year ticks start on the first of January at local
        /// midnight.
        /// </summary>
        private void AddOneYearTicks(TickHeight tickHeight)
        {
            AddTicks(null, TickType.ONE_YEAR, "{0:yyyy-01-01 00:00:00}", tickHeight);
        }

        /// <summary>
        /// Month ticks start on the first of the month at local midnight and step by calendar
        /// months.
        /// </summary>
        private void AddOneMonthTicks(TickHeight tickHeight)
        {
            AddTicks(null, TickType.ONE_MONTH, "{0:yyyy-MM-01 00:00:00}", tickHeight);
        }

        /// <summary>
        /// Week ticks use the same midnight anchor as day ticks, so they are counted every seven
        /// days from the first local midnight of each segment and not from a fixed weekday.
        /// </summary>
        private void AddOneWeekTicks(TickHeight tickHeight)
        {
            AddTicks(null, TickType.ONE_WEEK, "{0:yyyy-MM-dd 00:00:00}", tickHeight);
        }

        private void AddOneDayTicks(TickHeight tickHeight)
        {
            AddTicks(null, TickType.ONE_DAY, "{0:yyyy-MM-dd 00:00:00}", tickHeight);
        }

        /// <summary>
        /// Six-hour ticks step by a fixed six hours in UTC from the local midnight anchor.
        /// </summary>
        private void AddSixHourTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromHours(6), TickType.SIX_HOUR, "{0:yyyy-MM-dd 00:00:00}", tickHeight);
        }

        private void AddOneHourTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromHours(1), TickType.ONE_HOUR, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddThirtyMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromMinutes(30), TickType.THIRTY_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddFifteenMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromMinutes(15), TickType.FIFTEEN_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddTenMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromMinutes(10), TickType.TEN_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddFiveMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromMinutes(5), TickType.FIVE_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddOneMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromMinutes(1), TickType.ONE_MINUTE, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddThirtySecondTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromSeconds(30), TickType.THIRTY_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddTenSecondTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromSeconds(10), TickType.TEN_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddFiveSecondTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromSeconds(5), TickType.FIVE_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddOneSecondTicks(TickHeight tickHeight)
        {
            AddTicks(TimeSpan.FromSeconds(1), TickType.ONE_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        /// <summary>
        /// Seconds appear in labels only for the sub-minute tick types.
        /// </summary>
        private bool LabelNeedsSeconds(TickType tickType)
        {
            switch(tickType)
            {
                case TickType.ONE_SECOND:
                case TickType.FIVE_SECOND:
                case TickType.TEN_SECOND:
                case TickType.THIRTY_SECOND:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Month and year ticks get year-and-month labels instead of a time of day.
        /// </summary>
        private bool LabelNeedsMonth(TickType tickType)
        {
            switch (tickType)
            {
                case TickType.ONE_MONTH:
                case TickType.ONE_YEAR:
                    return true;
                default:
                    return false;
            }
        }
    }
}
