/*
 * Extends the MaterialDesignThemes Clock with mouse-wheel and click handling on its template
 * parts. OnApplyTemplate detaches handlers from the parts found last time, lets the base class
 * apply the template, looks up the AM/PM, seconds and root panel parts, then attaches handlers to
 * those and to the hour and minute readouts. Wheel handlers reduce the wheel delta to one step up
 * or down and add it to Time as hours, minutes or seconds, switching DisplayMode to match the
 * readout under the mouse; the root panel steps whichever unit DisplayMode already selects. Clicks
 * toggle AM/PM or select seconds mode.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MaterialDesignThemes.Wpf;


namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Declares the AM/PM readout so templates know to supply a TextBlock with this name.
    /// </summary>
    [TemplatePart(Name = AmPmReadoutPartName, Type = typeof(TextBlock))]
    public class DranetiaClock : Clock
    {
        public const string AmPmReadoutPartName = "PART_AmPmReadout";
        public const string SecondsReadOutPartName = "PART_SecondsReadOut";

        private TextBlock _amPmReadout;
        private Panel _rootPanel;

        /// <summary>
        /// Handlers are removed before base.OnApplyTemplate and the lookups below because the
        /// fields still refer to the previous template's elements; removing them first keeps a
        /// reapplied template from leaving these handlers attached to old elements.
        /// </summary>
        public override void OnApplyTemplate()
        {
            if (_amPmReadout != null)
            {
                _amPmReadout.PreviewMouseLeftButtonDown -= AmPmReadoutOnPreviewMouseLeftButtonDown;
            }

            if (_hourReadOutPartName != null)
            {
                _hourReadOutPartName.MouseWheel -= HourReadOutPartName_MouseWheel;
            }

            if (_minuteReadOutPartName != null)
            {
                _minuteReadOutPartName.MouseWheel -= MinuteReadOutPartName_MouseWheel;
            }

            if (_rootPanel != null)
            {
                _rootPanel.MouseWheel -= ClockElipse_MouseWheel;
            }

            if (_secondsReadOutPartName != null)
            {
                _secondsReadOutPartName.PreviewMouseLeftButtonDown -= SecondsReadOutPartNameOnPreviewMouseLeftButtonDown;
                _secondsReadOutPartName.MouseWheel -= SecondsReadOutPartName_MouseWheel;
            }
            
            //
            // Get unique references.
            //
            base.OnApplyTemplate();
            // Each lookup uses as, so a part that is missing or of another type yields null and
            // the null checks below skip it.
            _amPmReadout = GetTemplateChild(AmPmReadoutPartName) as TextBlock;
            _rootPanel = GetTemplateChild("rootPanel") as Panel;
            _secondsReadOutPartName = GetTemplateChild(SecondsReadOutPartName) as TextBlock;

            //
            // Apply events to unique references.
            //
            if (_amPmReadout != null)
            {
                _amPmReadout.PreviewMouseLeftButtonDown += AmPmReadoutOnPreviewMouseLeftButtonDown;
                _amPmReadout.MouseWheel += AmPmReadout_MouseWheel;
            }

            if (_hourReadOutPartName != null)
            {
                _hourReadOutPartName.MouseWheel += HourReadOutPartName_MouseWheel;
            }

            if (_minuteReadOutPartName != null)
            {
                _minuteReadOutPartName.MouseWheel += MinuteReadOutPartName_MouseWheel;
            }

            if (_rootPanel != null)
            {
                // A wheel anywhere on the root panel steps the unit that DisplayMode currently
                // selects.
                _rootPanel.MouseWheel += ClockElipse_MouseWheel;
            }

            if (_secondsReadOutPartName != null)
            {
                _secondsReadOutPartName.PreviewMouseLeftButtonDown += SecondsReadOutPartNameOnPreviewMouseLeftButtonDown;
                _secondsReadOutPartName.MouseWheel += SecondsReadOutPartName_MouseWheel;
            }
        }

        /// <summary>
        /// Toggle between AM and PM.
        /// </summary>
        private void AmPmReadout_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            IsPostMeridiem = !IsPostMeridiem;
            e.Handled = true;
        }

        /// <summary>
        /// Step the current time by one hour in the wheel's direction
        /// </summary>
        private void HourReadOutPartName_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Any upward delta gives 1 and any downward delta gives -1, so one event moves exactly
            // one hour.
            int increment = GetIncrement(e.Delta);

            if (increment != 0)
            {
                // Switching the display mode first means a later wheel over the root panel keeps
                // stepping hours.
                SetCurrentValue(DisplayModeProperty, ClockDisplayMode.Hours);

                // With no Time there is nothing to step, so the event stays unhandled and keeps
                // routing.
                if (Time != null)
                {
                    var time = Time.Value;
                    time = time.AddHours(increment);
                    // SetCurrentValue changes the effective value without replacing a binding or
                    // style value on TimeProperty; DateTime.AddHours carries into the date, so
                    // 23:30 plus one hour becomes 00:30 on the next day.
                    SetCurrentValue(TimeProperty, time);
                    // Marking the event handled stops handlers further along the route, such as
                    // one on an enclosing panel, from stepping the time again.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Step the current time by one minute in the wheel's direction
        /// </summary>
        void MinuteReadOutPartName_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            int increment = GetIncrement(e.Delta);

            if (increment != 0)
            {
                // A later wheel over the root panel will then step minutes.
                SetCurrentValue(DisplayModeProperty, ClockDisplayMode.Minutes);

                if (Time != null)
                {
                    var time = Time.Value;
                    time = time.AddMinutes(increment);
                    // Minutes carry into the hour, so 10:59 plus one becomes 11:00.
                    SetCurrentValue(TimeProperty, time);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Step the current time by one second in the wheel's direction
        /// </summary>
        void SecondsReadOutPartName_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            int increment = GetIncrement(e.Delta);

            if (increment != 0)
            {
                // A later wheel over the root panel will then step seconds.
                SetCurrentValue(DisplayModeProperty, ClockDisplayMode.Seconds);

                if (Time != null)
                {
                    var time = Time.Value;
                    time = time.AddSeconds(increment);
                    SetCurrentValue(TimeProperty, time);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Toggle between AM and PM.
        /// </summary>
        private void AmPmReadoutOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // The event is left unhandled, so the matching bubbling press still goes on to
            // OnMouseLeftButtonDown.
            IsPostMeridiem = !IsPostMeridiem;
        }

        /// <summary>
        /// Reduces a wheel delta to its sign so each event moves one unit however large it is: 120
        /// gives 1, -240 gives -1, and 0 gives 0, for which every caller does nothing.
        /// </summary>
        private int GetIncrement(int delta)
        {
            if(delta > 0)
            {
                return 1;
            }
            else if(delta < 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        private void ClockElipse_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            int increment = GetIncrement(e.Delta);

            if (increment != 0)
            {
                if (Time != null)
                {
                    var time = Time.Value;
                    // If DisplayMode is none of these three, the time is written back unchanged
                    // and the event is still marked handled.
                    switch (DisplayMode)
                    {
                        case ClockDisplayMode.Hours:
                            time = time.AddHours(increment);
                            break;
                        case ClockDisplayMode.Minutes:
                            time = time.AddMinutes(increment);
                            break;
                        case ClockDisplayMode.Seconds:
                            time = time.AddSeconds(increment);
                            break;
                    }

                    SetCurrentValue(TimeProperty, time);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Switch the display mode to Seconds.
        /// </summary>
        private void SecondsReadOutPartNameOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // Only the mode changes; Time is left alone and the event is not marked handled.
            SetCurrentValue(DisplayModeProperty, ClockDisplayMode.Seconds);
        }

        /// <summary>
        /// Marking every left press handled after the base class has processed it keeps the click
        /// from bubbling to elements that contain the clock.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            e.Handled = true;
        }
    }
}
