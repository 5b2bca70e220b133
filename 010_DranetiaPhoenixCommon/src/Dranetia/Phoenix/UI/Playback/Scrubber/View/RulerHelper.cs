/*
 * Builds a time ruler on a view's canvas and redraws it. The ruler is a dictionary of tick models
 * keyed by UTC instant, built for a buffered span around the requested range; each draw filters
 * those ticks and places them as rectangles plus text labels. DrawRange reuses the cached list
 * when the range and zoom still fit, otherwise UpdateTickList clears all state, picks a zoom level
 * and calls the Add*Ticks helpers. Those helpers fill _ticks, record which height each tick type
 * gets and unhide that height. DrawChildren then asks DetermineTickHeightVisibilities which
 * heights are spaced widely enough to draw; that call also measures the large tick spacing used to
 * fit labels. Nothing is built until the view reports IsReady.
 */
using Dranetia.Phoenix.Common.Playback.Scrubber.View;
using Dranetia.Phoenix.Common.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Dranetia.Phoenix.UI.Playback.Scrubber.View
{
    public class RulerHelper
    {
        /// <summary>
        /// Used only for limited-space labels. A new DateTimeFormatInfo carries invariant patterns,
        /// so only the AM/PM designators come from the resource strings. It is static, so every
        /// instance shares it.
        /// </summary>
        private static DateTimeFormatInfo TICK_DATE_TIME_FORMAT_INFO = new DateTimeFormatInfo()
        {
            // Culture Neutral AM/PM designator labels
            AMDesignator = PhoenixStrings.PlaybackScrubberAMDesignator,
            PMDesignator = PhoenixStrings.PlaybackScrubberPMDesignator

        };

        /// <summary>
        /// Keyed by UTC instant, so two granularities landing on the same instant keep only the
        /// later AddTicks call. UpdateTickList adds the finest first, so the coarser tick wins: at
        /// FiveMinute zoom, 12:05 is first a one-minute MEDIUM tick and then becomes a five-minute
        /// LARGE tick.
        /// </summary>
        private readonly Dictionary<DateTime, RulerTickModel> _ticks = new Dictionary<DateTime, RulerTickModel>();
        /// <summary>
        /// Filled by AddTicks for every tick type added at the current zoom; GetTickHeight reads it
        /// by the tick's type.
        /// </summary>
        private readonly Dictionary<TickType, TickHeight> _tickHeightsByType = new Dictionary<TickType, TickHeight>();
        /// <summary>
        /// UpdateTickList hides all four heights and each AddTicks call unhides its own, so this
        /// ends up holding the heights the zoom does not use. DetermineTickHeightVisibilities
        /// subtracts them so it can stop early.
        /// </summary>
        private readonly List<TickHeight> _hiddenTickHeightTypes = new List<TickHeight>();

        /// <summary>
        /// Measured in DetermineTickHeightVisibilities between the first large-tick pair it meets;
        /// used to cap label width and to choose the short label text. It stays 0 until a pair is
        /// measured.
        /// </summary>
        private double _largeTickSpacing; // In pixels

        /// <summary>
        /// Span the current tick list covers, wider than the drawn range so small pans reuse it;
        /// both stay null until the first successful rebuild.
        /// </summary>
        private DateTime? _tickListStartUtc = null;
        private DateTime? _tickListEndUtc = null;

        protected IRulerView _rulerView;
        private RulerZoomLevel? _tickListZoomLevel;

        /// <summary>
        /// A height whose first measured gap is below this is dropped entirely, e.g. one-second
        /// ticks 3 px apart are not drawn at all.
        /// </summary>
        private const double MIN_TICK_SPACING_TO_BE_VISIBLE = 4; // I.e., don't draw ticks closer together than this, in pixels.

        private const double TICK_WIDTH = 1d;
        private const double TICK_WIDTH_MIDNIGHT = 2d;
        private const double TICK_HEIGHT_MEDIUM = 9d;
        private const double TICK_HEIGHT_SMALL = 6d;
        private const double TICK_HEIGHT_TINY = 3d;

        private readonly RulerDateTimeFormatHelper _rulerDateTimeFormatHelper;


        public RulerHelper(IRulerView rulerView)
        {
            _rulerView = rulerView;
            _rulerDateTimeFormatHelper = new RulerDateTimeFormatHelper();
        }

        /// <summary>
        /// Start of the most recent valid range passed to DrawRange, kept for derived classes.
        /// </summary>
        protected DateTime _startRangeUtc;
        public void DrawRange(DateTime startRange, DateTime endRange, bool forceUpdateTicks = false, RulerZoomLevel? zoomLevel = null, bool hideClippedTicks = false)
        {
            // An empty or inverted range returns before touching the cache or canvas, so the
            // previous drawing stays.
            if(startRange >= endRange)
            {
                    return;
            }
            this._startRangeUtc = startRange;

            bool updateTicks = true;

            // Check whether our existing tick list needs to be updated
            if (!forceUpdateTicks)
            {
                // Reuse needs the range inside the cached span and an equal zoom; the nullable
                // comparison makes a null zoomLevel equal only to a null cached level, and a
                // rebuild while the view is ready always stores a level.
                if (_tickListStartUtc != null && _tickListEndUtc != null &&
                    startRange >= _tickListStartUtc && endRange <= _tickListEndUtc &&
                    zoomLevel == _tickListZoomLevel)
                {
                    updateTicks = false;
                }
            }

            if(updateTicks)
            {
                UpdateTickList(startRange, endRange, zoomLevel);
            }

            // The canvas is redrawn even from the cached list: a pan inside the cached span still
            // moves every tick, and the clipping depends on the new end of the range.
            DrawChildren(startRange, endRange, hideClippedTicks);
        }

        public void ClearTicks()
        {
            _rulerView.RulerCanvas.Children.Clear();
            _ticks.Clear();
            _tickHeightsByType.Clear();
            _hiddenTickHeightTypes.Clear();
        }

        /// <summary>
        /// Rebuilds the canvas from scratch on every call: one bottom-aligned rectangle per kept
        /// tick, and a text label on top for each large tick.
        /// </summary>
        private void DrawChildren(DateTime startRangeUtc, DateTime endRangeUtc, bool hideClippedTicks)
        {
            // Remove all existing children and recreate them as needed
            _rulerView.RulerCanvas.Children.Clear();

            double canvasWidth = _rulerView.RulerCanvas.ActualWidth;
            double canvasHeight = _rulerView.RulerCanvas.ActualHeight;

            // Filter out all tick types that don't need to be displayed.
            var tickHeightVisible = DetermineTickHeightVisibilities(canvasWidth);

            // A height counts as visible only when it was measured as true; a null (fewer than two
            // ticks seen) hides it. Ticks before the start are kept only when large, so a label
            // for a period that began off-screen can still show. Ticks past the end are dropped
            // only on request.
            IEnumerable<RulerTickModel> ticks = _ticks.Select(k => k.Value).Where(t =>
            {
                if (tickHeightVisible[t.TickHeight] != true)
                {
                    return false;
                }
                if ((t.UtcDateTime < startRangeUtc) && (t.TickHeight != TickHeight.LARGE))
                {
                    return false;
                }
                if ((t.UtcDateTime > endRangeUtc) && hideClippedTicks)
                {
                    return false;
                }
                return true;
            });

            int tickCount = 0;

            foreach (var tick in ticks)
            {
                double pixels = _rulerView.DateTimeToPixel(tick.UtcDateTime);

                // Ticks left of the canvas are skipped, except large ticks up to 200 px to the
                // left, whose labels extend rightwards onto the canvas.
                if (!(pixels < 0) || (tick.TickHeight == TickHeight.LARGE && pixels >= -200)) // Allow some left overflow for large ticks.
                {
                    double tickHeight = GetTickHeight(tick, canvasHeight);
                    // Ticks hang from the bottom edge: on a 30 px canvas a medium tick (9 px) gets
                    // top 21, while a large tick fills the height and gets top 0.
                    double tickTop = canvasHeight - tickHeight;

                    Rectangle tickRect = new Rectangle();

                    tickRect.Height = tickHeight;
                    tickRect.Width = tick.IsMidnight ? TICK_WIDTH_MIDNIGHT : TICK_WIDTH;

                    Canvas.SetTop(tickRect, tickTop);

                    // Centred on the time's pixel and snapped to a whole pixel: pixel 100.3 with a
                    // 2 px midnight tick gives left round(99.3) = 99.
                    Canvas.SetLeft(tickRect, Math.Round(pixels - (tickRect.Width / 2)));

                    _rulerView.RulerCanvas.Children.Add(tickRect);

                    tickCount++;

                    // Create tick labels for the large ticks only.
                    if (tick.TickHeight == TickHeight.LARGE)
                    {
                        TextBlock tickText = new TextBlock();

                        tickText.Text = GetTickText(tick, false);

                        // Measuring with unbounded space yields the label's natural width, which
                        // decides below whether the compact format is needed.
                        tickText.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                        // With zero margins and a 50 px large spacing the label may be 52 px wide;
                        // a negative result is clamped to 0.
                        double maxWidthForText = _largeTickSpacing - tickText.Margin.Left - tickText.Margin.Right + TICK_WIDTH_MIDNIGHT; // Remove left/right margin, add back in width of midnight tick, which takes priority.
                        if (maxWidthForText < 0) { maxWidthForText = 0; }
                        tickText.MaxWidth = maxWidthForText;

                        // The switch compares the unconstrained width with the tick spacing, e.g.
                        // an 80 px label between ticks 60 px apart falls back to the compact text.
                        if (tickText.DesiredSize.Width > _largeTickSpacing)
                        {
                            tickText.Text = GetTickText(tick, true);
                        }

                        Canvas.SetTop(tickText, 0);
                        // The label's left edge sits on the tick itself, at the top of the canvas,
                        // so the text reads to the right of its tick.
                        Canvas.SetLeft(tickText, pixels);

                        _rulerView.RulerCanvas.Children.Add(tickText);
                    }
                }
                
            }
        }

        /// <summary>
        /// Formats the tick in local time. The full form uses the current culture: a midnight
        /// date-time for midnight ticks, a seconds format for sub-minute tick types, and otherwise
        /// the short time pattern. The compact form uses the fixed designators and checks only the
        /// local minute: at minute 0 it gives a month-day pattern for midnight and an hour-only
        /// pattern otherwise; at other minutes it gives a seconds or minute pattern by tick type.
        /// Example: a 14:30 THIRTY_MINUTE tick in compact form takes the minute pattern.
        /// </summary>
        protected virtual string GetTickText(RulerTickModel tick, bool limitedSpace)
        {
            DateTime tickLocalTime = tick.UtcDateTime.ToLocalTime();
            string dateTimeFormat;
            IFormatProvider cultureInfo;
            if (!limitedSpace)
            {
                if (LabelNeedsSeconds(tick.TickType))
                {
                    if (tick.IsMidnight)
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.LongDateTimeFormatMidnightTicks;
                    }
                    else
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.LongTimeFormatWithSecondsCommonTicks;
                    }
                }
                else
                {
                    if (tick.IsMidnight)
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.LongDateTimeFormatMidnightTicks;
                    }
                    else
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.ShortTimePattern;
                    }
                }
                cultureInfo = CultureInfo.CurrentCulture;
            }
            else
            {
                if (tickLocalTime.Minute == 0)
                {
                    if (tick.IsMidnight)
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.MonthDayPatternMidnightTicks;
                    }
                    else
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.ShortTimeHourFormatScrubber;
                    }
                }
                else
                {
                    if (LabelNeedsSeconds(tick.TickType))
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.ShortTimeFormatWithSecondsCommonTicks;
                    }
                    else
                    {
                        dateTimeFormat = _rulerDateTimeFormatHelper.ShortTimeMinuteFormatCommonTicks;
                    }
                }
                cultureInfo = TICK_DATE_TIME_FORMAT_INFO;
            }
            return tickLocalTime.ToString(dateTimeFormat, cultureInfo);
        }

        /// <summary>
        /// Determine all the tick types visible from the current ticks that need to be displayed.
        /// </summary>
        /// <remarks>
        /// Tries to avoid cycling through all the ticks because that might be like +1,000 or more.
        /// </remarks>
        private Dictionary<TickHeight, bool?> DetermineTickHeightVisibilities(double canvasWidth)
        {
            // A height stays null until a pair of ticks has been measured for it; DrawChildren
            // treats null as hidden.
            var tickHeightVisible = new Dictionary<TickHeight, bool?>()
            {
                { TickHeight.LARGE, null },
                { TickHeight.MEDIUM, null },
                { TickHeight.SMALL, null },
                { TickHeight.TINY, null }
            };

            // The most recent tick at this height or coarser. The switch below also records a
            // coarser tick for every finer height, because a finer tick's gap is measured from
            // whatever tick sits just before it: at Hour zoom the tiny 12:05 tick measures from
            // the large 12:00 tick.
            Dictionary<TickHeight, RulerTickModel> previousTickForType = new Dictionary<TickHeight, RulerTickModel>()
            {
                { TickHeight.LARGE, null },
                { TickHeight.MEDIUM, null },
                { TickHeight.SMALL, null },
                { TickHeight.TINY, null }
            };

            // Lets the loop stop once every height in use has been measured: FiveMinute zoom
            // leaves SMALL hidden, so three heights are searched for.
            int numberOfTypesToFind = tickHeightVisible.Count - _hiddenTickHeightTypes.Count;
            int tickCount = 0;

            foreach (var kvp in _ticks)
            {
                tickCount++;

                RulerTickModel tick = kvp.Value;
                // Left is cached only for the ticks visited before the early return; DrawChildren
                // recomputes pixels itself.
                tick.Left = _rulerView.DateTimeToPixel(tick.UtcDateTime);

                if (tickHeightVisible[tick.TickHeight] == null)
                {
                    RulerTickModel previousTickForThisType;
                    previousTickForType.TryGetValue(tick.TickHeight, out previousTickForThisType);

                    if (previousTickForThisType != null)
                    {
                        // Visibility is decided from the first measured gap only, taken from
                        // consecutive ticks in the dictionary's enumeration order.
                        tickHeightVisible[tick.TickHeight] = ((tick.Left.Value - previousTickForThisType.Left.Value) >= MIN_TICK_SPACING_TO_BE_VISIBLE);

                        numberOfTypesToFind--;

                        if (tick.TickHeight == TickHeight.LARGE)
                        {
                            // Captured once per call, from the first large pair; if no large pair
                            // is met, the value from an earlier draw stays.
                            _largeTickSpacing = tick.Left.Value - previousTickForThisType.Left.Value;
                        }

                        if (numberOfTypesToFind <= 0)
                        {
                            return tickHeightVisible;
                        }
                    }
                }

                switch (tick.TickHeight)
                {
                    case TickHeight.LARGE:
                        previousTickForType[TickHeight.LARGE] = tick;
                        previousTickForType[TickHeight.MEDIUM] = tick;
                        previousTickForType[TickHeight.SMALL] = tick;
                        previousTickForType[TickHeight.TINY] = tick;
                        break;
                    case TickHeight.MEDIUM:
                        previousTickForType[TickHeight.MEDIUM] = tick;
                        previousTickForType[TickHeight.SMALL] = tick;
                        previousTickForType[TickHeight.TINY] = tick;
                        break;
                    case TickHeight.SMALL:
                        previousTickForType[TickHeight.SMALL] = tick;
                        previousTickForType[TickHeight.TINY] = tick;
                        break;
                    case TickHeight.TINY:
                        previousTickForType[TickHeight.TINY] = tick;
                        break;
                }
            }

            return tickHeightVisible;
        }

        /// <summary>
        /// Looks the height up by the tick's type in _tickHeightsByType; large ticks span the whole
        /// canvas and an unknown height gives 0.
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

        private void UpdateTickList(DateTime startUtc, DateTime endUtc, RulerZoomLevel? zoomLevel)
        {
            // If the view is not ready the cached span and ticks stay as they were, and DrawRange
            // draws whatever list it already has.
            if(!_rulerView.IsReady)
            {
                return;
            }
            ClearTicks();
            // All heights start hidden; each AddTicks call below unhides the one it uses, leaving
            // the unused ones in the hidden list.
            HideTicks(TickHeight.TINY);
            HideTicks(TickHeight.SMALL);
            HideTicks(TickHeight.MEDIUM);
            HideTicks(TickHeight.LARGE);

            var durationInMinutes = _rulerView.ScopeInMinutes;

            // One scope of buffer on each side by default: with a 60-minute scope, a 10:00 to
            // 11:00 range builds ticks for 09:00 to 12:00, so later ranges inside that span skip
            // the rebuild.
            _tickListStartUtc = startUtc.Add(-this.TickListStartBuffer);
            _tickListEndUtc = endUtc.AddMinutes(durationInMinutes);

            if (zoomLevel != null)
            {
                _tickListZoomLevel = zoomLevel;
            }
            else
            {
                // Automatic choice from the scope: 45 minutes gives FifteenMinute, and 2160
                // minutes is 36 hours. FiveSecond and TenMinute are reached only through an
                // explicit zoomLevel.
                if (durationInMinutes <= 5)
                {
                    _tickListZoomLevel = RulerZoomLevel.Minute;
                }
                else if (durationInMinutes <= 30)
                {
                    _tickListZoomLevel = RulerZoomLevel.FiveMinute;
                }
                else if (durationInMinutes <= 60)
                {
                    _tickListZoomLevel = RulerZoomLevel.FifteenMinute;
                }
                else if (durationInMinutes <= 180)
                {
                    _tickListZoomLevel = RulerZoomLevel.ThirtyMinute;
                }
                else if (durationInMinutes <= 360)
                {
                    _tickListZoomLevel = RulerZoomLevel.Hour;
                }
                else if (durationInMinutes <= 2160)
                {
                    _tickListZoomLevel = RulerZoomLevel.SixHour;
                }
                else // Everything else is the DAY level.
                {
                    _tickListZoomLevel = RulerZoomLevel.Day;
                }
            }

            // Each case adds the finest granularity first so that coarser ticks overwrite finer
            // ones at the instants they share.
            switch (_tickListZoomLevel)
            {
                case RulerZoomLevel.FiveSecond:
                    AddOneSecondTicks(TickHeight.SMALL);
                    AddFiveSecondTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.Minute:
                    AddFiveSecondTicks(TickHeight.TINY);
                    AddTenSecondTicks(TickHeight.SMALL);
                    AddThirtySecondTicks(TickHeight.MEDIUM);
                    AddOneMinuteTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.FiveMinute:
                    AddThirtySecondTicks(TickHeight.TINY);
                    AddOneMinuteTicks(TickHeight.MEDIUM);
                    AddFiveMinuteTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.TenMinute:
                    AddOneMinuteTicks(TickHeight.TINY);
                    AddFiveMinuteTicks(TickHeight.MEDIUM);
                    AddTenMinuteTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.FifteenMinute:
                    AddOneMinuteTicks(TickHeight.TINY);
                    AddFiveMinuteTicks(TickHeight.MEDIUM);
                    AddFifteenMinuteTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.ThirtyMinute:
                    AddOneMinuteTicks(TickHeight.TINY);
                    AddFiveMinuteTicks(TickHeight.SMALL);
                    AddFifteenMinuteTicks(TickHeight.MEDIUM);
                    AddThirtyMinuteTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.Hour:
                    AddFiveMinuteTicks(TickHeight.TINY);
                    AddFifteenMinuteTicks(TickHeight.SMALL);
                    AddThirtyMinuteTicks(TickHeight.MEDIUM);
                    AddOneHourTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.SixHour:
                    AddThirtyMinuteTicks(TickHeight.TINY);
                    AddOneHourTicks(TickHeight.MEDIUM);
                    AddSixHourTicks(TickHeight.LARGE);
                    break;
                case RulerZoomLevel.Day:
                    AddSixHourTicks(TickHeight.SMALL);
                    AddOneDayTicks(TickHeight.LARGE);
                    break;
                // Any other level falls back to the day layout and logs a warning.
                default:
                    AddSixHourTicks(TickHeight.SMALL);
                    AddOneDayTicks(TickHeight.LARGE);
                    Dranetia.Phoenix.Common.Logging.Log.WarnFormat1(
                        "{0} not explicitly supported.",
                        _tickListZoomLevel);
                    break;
            }
        }

        private void ShowTicks(TickHeight tickHeight)
        {
            _hiddenTickHeightTypes.Remove(tickHeight);
        }

        private void HideTicks(TickHeight tickHeight)
        {
            _hiddenTickHeightTypes.Add(tickHeight);
        }

        /// <summary>
        /// Virtual so derived rulers can change how far before the range the tick list starts; the
        /// end buffer in UpdateTickList stays one scope.
        /// </summary>
        public virtual TimeSpan TickListStartBuffer
        {
            get
            {
                return TimeSpan.FromMinutes(_rulerView.ScopeInMinutes);
            }
        }

        /// <summary>
        /// Aligns the first candidate by formatting the cached start with a pattern that zeroes the
        /// lower fields, parsing it back and marking it UTC. With a start of 09:47:23 and 15-minute
        /// ticks aligned to the hour, candidates run 09:00, 09:15 and so on; 09:00 to 09:45 fall
        /// before the start and are skipped, so 10:00 is the first tick added.
        /// </summary>
        private void AddTicks(TimeSpan spanBetweenTicks, TickType tickType, string startDateFormat, TickHeight tickHeight)
        {
            DateTime nextTick = DateTime.SpecifyKind(DateTime.Parse(String.Format(startDateFormat, _tickListStartUtc)), DateTimeKind.Utc);

            while (nextTick <= _tickListEndUtc)
            {
                if ((nextTick >= _tickListStartUtc) && (nextTick <= _tickListEndUtc))
                {
                    RulerTickModel tick = new RulerTickModel(nextTick, tickType, tickHeight);

                    // Replacing an existing entry gives the later, coarser granularity its type
                    // and height at a shared instant.
                    if (_ticks.ContainsKey(tick.UtcDateTime))
                    {
                        _ticks[tick.UtcDateTime] = tick;
                    }
                    else
                    {
                        _ticks.Add(tick.UtcDateTime, tick);
                    }
                }

                nextTick = nextTick.AddMilliseconds(spanBetweenTicks.TotalMilliseconds);
            }

            // Recorded after the loop, so the height mapping and unhiding happen even when no tick
            // fell inside the span.
            SetTickTypeHeight(tickType, tickHeight);
            ShowTicks(tickHeight);
        }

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

        private void AddOneDayTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(1, 0, 0, 0), TickType.ONE_DAY, "{0:yyyy-MM-dd 00:00:00}", tickHeight);
        }

        private void AddSixHourTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(6, 0, 0), TickType.SIX_HOUR, "{0:yyyy-MM-dd 00:00:00}", tickHeight);
        }

        private void AddOneHourTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(1, 0, 0), TickType.ONE_HOUR, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddThirtyMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 30, 0), TickType.THIRTY_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddFifteenMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 15, 0), TickType.FIFTEEN_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddTenMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 10, 0), TickType.TEN_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddFiveMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 5, 0), TickType.FIVE_MINUTE, "{0:yyyy-MM-dd HH:00:00}", tickHeight);
        }

        private void AddOneMinuteTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 1, 0), TickType.ONE_MINUTE, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddThirtySecondTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 0, 30), TickType.THIRTY_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddTenSecondTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 0, 10), TickType.TEN_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddFiveSecondTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 0, 5), TickType.FIVE_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        private void AddOneSecondTicks(TickHeight tickHeight)
        {
            AddTicks(new TimeSpan(0, 0, 1), TickType.ONE_SECOND, "{0:yyyy-MM-dd HH:mm:00}", tickHeight);
        }

        /// <summary>
        /// Sub-minute tick types carry seconds in their labels; every other type labels to the
        /// minute or coarser.
        /// </summary>
        private bool LabelNeedsSeconds(TickType tickType)
        {
            switch (tickType)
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
    }
}
