/*
 * Adds a collapsible calendar and clock to the date and time pickers inherited from
 * DranetiaDateTimePicker and coordinates focus between them. OnApplyTemplate wires the pickers to
 * the template parts: the clock follows the time picker's last display mode. The calendar's
 * SelectedDate is bound to the date picker once the calendar has been laid out visibly. Each
 * picker's GotFocus records it in DranetiaDateTimePanelViewState; on collapse, if neither picker
 * holds keyboard focus, that state picks the one to refocus. InputIconClickedCommand expands,
 * collapses and focuses, raising _suppressAutoFocus meanwhile so the panel's own focus redirects
 * stay out of its way.
 */
using MaterialDesignThemes.Wpf;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DependencyPropertyChangedEventArgs = System.Windows.DependencyPropertyChangedEventArgs;
using UserControl = System.Windows.Controls.UserControl;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// DranetiaDateTimePanelViewState records which input last received focus. It decides which
    /// input is focused when the panel collapses.
    /// </summary>
    public class DranetiaDateTimePanel : DranetiaDateTimePicker
    {
        /// <summary>
        /// Starts as CALENDAR, so a collapse before either picker was focused refocuses the date
        /// picker.
        /// </summary>
        public static readonly DependencyProperty DranetiaDateTimePanelViewStateProperty =
            DependencyProperty.Register("DranetiaDateTimePanelViewState", typeof(DranetiaDateTimePanelViewState), typeof(DranetiaDateTimePanel),
            new FrameworkPropertyMetadata(DranetiaDateTimePanelViewState.CALENDAR));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(DateTime?),
            typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(DateTime?),
            typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Set to the date part of a date entered in the date picker.
        /// </summary>
        public static readonly DependencyProperty DisplayDateProperty = DependencyProperty.Register("DisplayDate", typeof(DateTime?),
            typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata(DateTime.Now, DisplayDatePropertyChanged));

        /// <summary>
        /// Starts expanded; every change goes to IsExpandedChanged, which only acts on collapse.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool),
            typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata(true, IsExpandedPropertyChanged));

        public static readonly DependencyProperty IsExpandButtonVisibleProperty = DependencyProperty.Register("IsExpandButtonVisible", typeof(bool),
            typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty InputIconClickedCommandProperty = DependencyProperty.Register("InputIconClickedCommand", typeof(ICommand),
            typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// The default false is replaced in the constructor by the culture's short time pattern
        /// check.
        /// </summary>
        public static readonly DependencyProperty Is24HoursProperty = DependencyProperty.Register("Is24Hours", typeof(bool), typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata(false));


        /// <summary>
        /// Points the default style key at this type so its own template is looked up rather than
        /// the base picker's.
        /// </summary>
        static DranetiaDateTimePanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DranetiaDateTimePanel), new FrameworkPropertyMetadata(typeof(DranetiaDateTimePanel)));
        }
        private readonly DranetiaDateTimeHelper _helper = new DranetiaDateTimeHelper();

        /// <summary>
        /// The icon command and the 24-hour flag are set per instance; a later binding or
        /// assignment replaces either.
        /// </summary>
        public DranetiaDateTimePanel()
        {
            InputIconClickedCommand = new GalaSoft.MvvmLight.Command.RelayCommand<object>(ExecuteInputIconClickedCommand);
            Is24Hours = _helper.Is24HourTimePattern();
        }

        private bool _templateApplied;
        private Clock _clock;
        private Calendar _calendar;
        private Button _calendarPreviousButton;
        private Button _calendarNextButton;
        private Panel _rootGrid;
        private Button _expandButton;
        private bool _isCalendarSelectedDateAttached;
        private bool _suppressAutoFocus;

        /// <summary>
        /// A second call throws, since none of the handlers attached below are ever detached.
        /// _timePicker and _datePicker are used without null checks right after the base call, so
        /// they must be set by then. PART_ExpandButton must be a Button, while the clock and
        /// calendar parts may be absent.
        /// </summary>
        public override void OnApplyTemplate()
        {
            if (_templateApplied)
            {
                throw new Exception("Template already applied");
            }
            base.OnApplyTemplate();

            //Handle changes to Time Control
            _timePicker.AddHandler(GotFocusEvent, new RoutedEventHandler(TimePickerGotFocus), true);
            _timePicker.LastClockDisplayModeChanged += TimePicker_LastClockDisplayModeChanged;
            // Sets the time picker to today's midnight with the flag raised, and clears the flag
            // in finally even if the setter throws.
            _timePicker._suppressClockTimeChangeNotification = true;
            try
            {
                _timePicker.ClockTime = DateTime.Now.Date;
            }
            finally
            {
                _timePicker._suppressClockTimeChangeNotification = false;
            }

            // Passing true also delivers GotFocus events already marked handled by inner elements,
            // so the view state follows focus into any part of either picker.
            _datePicker.AddHandler(GotFocusEvent, new RoutedEventHandler(DatePickerGotFocus), true);
            _datePicker.SelectedDateManuallyChanged += DatePicker_SelectedDateManuallyChanged;

            // Null unless the template's PART_Clock is a DranetiaClock; then the clock handlers
            // and the time picker's Clock are left as they are.
            _clock = GetTemplateChild("PART_Clock") as DranetiaClock;
            if (_clock != null)
            {
                _clock.IsVisibleChanged += Clock_IsVisibleChanged;
                _timePicker.Clock = _clock;
            }

            _calendar = GetTemplateChild("PART_Calendar") as Calendar;
            if (_calendar != null)
            {
                _calendar.AddHandler(PreviewMouseUpEvent, new MouseButtonEventHandler(Calendar_MouseUp));
                _calendar.Loaded += Calendar_Loaded;
                _calendar.MouseWheel += Calendar_MouseWheel;
                _calendar.LayoutUpdated += Calendar_LayoutUpdated;
                _calendar.IsVisibleChanged += Calendar_IsVisibleChanged;
            }
            _rootGrid = GetTemplateChild("PART_RootGrid") as Panel;
            _expandButton = GetTemplateChild("PART_ExpandButton") as Button;
            _expandButton.Click += ExpandButton_Click;
            _templateApplied = true;
            ValueChanged();
        }

        /// <summary>
        /// Mirrors the time picker's last display mode onto the clock; a null mode keeps the
        /// clock's current view.
        /// </summary>
        private void TimePicker_LastClockDisplayModeChanged(object sender, EventArgs e)
        {
            if (_clock != null)
            {
                if (_timePicker.LastClockDisplayMode.HasValue)
                {
                    _clock.DisplayMode = _timePicker.LastClockDisplayMode.Value;
                }
            }
        }

        /// <summary>
        /// Each time the clock is hidden it returns to the hours view, so it next appears on hours.
        /// </summary>
        private void Clock_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_clock != null && !Convert.ToBoolean(e.NewValue))
            {
                _clock.DisplayMode = ClockDisplayMode.Hours;
            }
        }

        private void ExpandButton_Click(object sender, RoutedEventArgs e)
        {
            IsExpanded = !IsExpanded;
        }

        protected override void ValueChanged()
        {
            base.ValueChanged();
        }

        /// <summary>
        /// Wheel down (negative Delta, e.g. -120) raises Click on the calendar's previous button
        /// and wheel up on its next button. The event is then marked handled so no parent scrolls.
        /// Until Calendar_Loaded has found the buttons, the wheel passes through.
        /// </summary>
        private void Calendar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta < 0 && _calendarPreviousButton != null)
            {
                _calendarPreviousButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                e.Handled = true;
            }
            else if (e.Delta > 0 && _calendarNextButton != null)
            {
                _calendarNextButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                e.Handled = true;
            }
        }

        /// <summary>
        /// PART_CalendarItem, PART_PreviousButton and PART_NextButton are part names of the
        /// standard WPF Calendar template; a calendar restyled without them leaves both buttons
        /// null and wheel paging off.
        /// </summary>
        private void Calendar_Loaded(object sender, RoutedEventArgs e)
        {
            CalendarItem calendarItem = _calendar.Template.FindName("PART_CalendarItem", _calendar) as CalendarItem;
            if (calendarItem != null)
            {
                _calendarPreviousButton = calendarItem.Template.FindName("PART_PreviousButton", calendarItem) as Button;
                _calendarNextButton = calendarItem.Template.FindName("PART_NextButton", calendarItem) as Button;
            }
            AttachCalendarSelectedDate();
        }

        /// <summary>
        /// Loaded, visibility and layout changes all retry the binding, because it is made only
        /// once the calendar is loaded, visible and has a non-zero size.
        /// </summary>
        private void Calendar_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AttachCalendarSelectedDate();
        }

        private void Calendar_LayoutUpdated(object sender, EventArgs e)
        {
            AttachCalendarSelectedDate();
        }

        /// <summary>
        /// Keeps DisplayDate on the chosen day with the time stripped; clearing the date leaves
        /// DisplayDate unchanged.
        /// </summary>
        private void DatePicker_SelectedDateManuallyChanged(object sender, RoutedEventArgs e)
        {
            if (_datePicker.SelectedDate.HasValue)
            {
                DisplayDate = _datePicker.SelectedDate.Value.Date;
            }
        }

        /// <summary>
        /// After a click a CalendarItem can keep the mouse captured; releasing it lets the next
        /// click outside the calendar reach its target.
        /// </summary>
        private void Calendar_MouseUp(object sender, MouseEventArgs e)
        {
            if (Mouse.Captured as CalendarItem != null)
            {
                Mouse.Capture(null);
            }
        }

        private void DatePickerGotFocus(object sender, RoutedEventArgs e)
        {
            DranetiaDateTimePanelViewState = DranetiaDateTimePanelViewState.CALENDAR;
        }

        private void TimePickerGotFocus(object sender, RoutedEventArgs e)
        {
            DranetiaDateTimePanelViewState = DranetiaDateTimePanelViewState.CLOCK;
        }

        /// <summary>
        /// Once loaded, focus goes through the dispatcher extension; before that the time picker is
        /// only recorded with FocusManager as the focused element of _rootGrid.
        /// </summary>
        internal void FocusTime()
        {
            if (_timePicker != null)
            {
                if (IsLoaded)
                {
                    _timePicker.DispatcherFocus(Dispatcher);
                }
                else
                {
                    FocusManager.SetFocusedElement(_rootGrid, _timePicker);
                }
            }
        }

        /// <summary>
        /// The flag is tested first, so the frequent LayoutUpdated calls stay cheap and the binding
        /// is made once. _calendar needs no null check here, because only handlers attached to a
        /// non-null calendar call this.
        /// </summary>
        private void AttachCalendarSelectedDate()
        {
            if (!_isCalendarSelectedDateAttached && _calendar.IsLoaded && _calendar.IsVisible && _calendar.ActualHeight > 0 && _calendar.ActualWidth > 0)
            {
                // Ties the calendar's SelectedDate to the date picker's SelectedDate so both show
                // the same day.
                _calendar.CreateBindingForProperty(Calendar.SelectedDateProperty, "SelectedDate", _datePicker);
                _isCalendarSelectedDateAttached = true;
            }
        }

        /// <summary>
        /// When the panel itself, not a child, gets keyboard focus, focus moves on to the date
        /// picker, except while the icon command runs.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (!e.Handled && e.NewFocus == this && !_suppressAutoFocus)
            {
                _datePicker?.Focus();
            }
        }

        private UIElement InputFromViewState(DranetiaDateTimePanelViewState inputViewState)
        {
            switch (inputViewState)
            {
                case DranetiaDateTimePanelViewState.CALENDAR:
                    return _datePicker;
                case DranetiaDateTimePanelViewState.CLOCK:
                    return _timePicker;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The parameter is the picker whose icon was clicked. A collapsed panel expands. An
        /// expanded panel collapses only when the icon belongs to the input named by the view
        /// state. With state CLOCK, the time icon collapses the panel and focuses the time picker,
        /// while the date icon only focuses the date picker, whose GotFocus switches the state to
        /// CALENDAR. The finally clears _suppressAutoFocus on the early return too.
        /// </summary>
        private void ExecuteInputIconClickedCommand(object elementToFocus)
        {
            _suppressAutoFocus = true;
            try
            {
                if (!IsExpanded)
                {
                    IsExpanded = true;
                }
                else if (InputFromViewState(DranetiaDateTimePanelViewState) == elementToFocus)
                {
                    IsExpanded = false;
                }

                // A parameter that is not a UIElement only changes IsExpanded and focuses nothing.
                UIElement uiElement = elementToFocus as UIElement;
                if (uiElement == null)
                {
                    return;
                }

                uiElement.Focus();
            }
            finally
            {
                _suppressAutoFocus = false;
            }
        }

        public DranetiaDateTimePanelViewState DranetiaDateTimePanelViewState
        {
            get => (DranetiaDateTimePanelViewState)GetValue(DranetiaDateTimePanelViewStateProperty);
            set => SetValue(DranetiaDateTimePanelViewStateProperty, value);
        }

        public DateTime? Minimum
        {
            get => (DateTime?)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public DateTime? Maximum
        {
            get => (DateTime?)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        private static void DisplayDatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }

        public DateTime? DisplayDate
        {
            get => (DateTime?)GetValue(DisplayDateProperty);
            set => SetValue(DisplayDateProperty, value);
        }

        private static void IsExpandedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sender = d as DranetiaDateTimePanel;
            sender?.IsExpandedChanged();
        }

        /// <summary>
        /// Acts only when a loaded panel collapses outside the icon command and both pickers exist.
        /// If neither picker has keyboard focus, the one named by the view state gets it;
        /// exceptions from Focus are logged at debug level and swallowed.
        /// </summary>
        private void IsExpandedChanged()
        {
            if (IsLoaded && !IsExpanded && !_suppressAutoFocus && _datePicker != null && _timePicker != null)
            {
                try
                {
                    if (_datePicker.IsKeyboardFocused == false && _timePicker.IsKeyboardFocused == false)
                    {
                        switch (DranetiaDateTimePanelViewState)
                        {
                            case DranetiaDateTimePanelViewState.CALENDAR:
                                _datePicker.Focus();
                                break;
                            case DranetiaDateTimePanelViewState.CLOCK:
                                _timePicker.Focus();
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.DebugException(e);
                }
            }
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool IsExpandButtonVisible
        {
            get => (bool)GetValue(IsExpandButtonVisibleProperty);
            set => SetValue(IsExpandButtonVisibleProperty, value);
        }

        public ICommand InputIconClickedCommand
        {
            get => (ICommand)GetValue(InputIconClickedCommandProperty);
            set => SetValue(InputIconClickedCommandProperty, value);
        }

        public bool Is24Hours
        {
            get => (bool)GetValue(Is24HoursProperty);
            set => SetValue(Is24HoursProperty, value);
        }
    }
}
