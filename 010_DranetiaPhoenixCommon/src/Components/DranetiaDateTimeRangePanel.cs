/*
 * Extends the date-time range picker into an inline panel that pairs the start and end date and
 * time inputs with calendars and clocks taken from the template. Focus on any of the four inputs
 * sets DranetiaDateTimePanelViewState. That state decides which input gets focus when the panel
 * itself is focused or is collapsed. Each calendar's SelectedDate is bound to its date picker only
 * once the calendar is loaded, visible and has a size; this is checked again on Loaded,
 * IsVisibleChanged and LayoutUpdated. The expand button and the input icon command toggle
 * IsExpanded, and a flag stops focus from being moved automatically while the command runs.
 */
using MaterialDesignThemes.Wpf;
using Dranetia.Phoenix.Common.Extensions;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// The first four part names are written as literals; the rest use the protected constants
    /// declared below, which derived classes can also use.
    /// </summary>
    [TemplatePart(Name = "PART_StartDatePicker", Type = typeof(DranetiaDatePicker))]
    [TemplatePart(Name = "PART_EndDatePicker", Type = typeof(DranetiaDatePicker))]
    [TemplatePart(Name = "PART_StartTimePicker", Type = typeof(DranetiaTimePicker))]
    [TemplatePart(Name = "PART_EndTimePicker", Type = typeof(DranetiaTimePicker))]
    [TemplatePart(Name = START_CALENDAR, Type = typeof(Calendar))]
    [TemplatePart(Name = END_CALENDAR, Type = typeof(Calendar))]
    [TemplatePart(Name = START_CLOCK, Type = typeof(Clock))]
    [TemplatePart(Name = END_CLOCK, Type = typeof(Clock))]
    [TemplatePart(Name = ROOT_GRID, Type = typeof(Panel))]
    [TemplatePart(Name = EXPAND_BUTTON, Type = typeof(Button))]
    public class DranetiaDateTimeRangePanel : DranetiaDateTimeRangePicker
    {
        #region Class Constructor

        static DranetiaDateTimeRangePanel()
        {
            // Points DefaultStyleKey at this type so the theme style for the panel is applied
            // rather than the one for the base picker.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(typeof(DranetiaDateTimeRangePanel)));
        }

        #endregion Class Constructor

        #region Fields

        /// <summary>
        /// In this class it is used once, in the constructor, to seed Is24Hours.
        /// </summary>
        private readonly DranetiaDateTimeHelper _helper = new DranetiaDateTimeHelper();

        #endregion Fields

        #region Class Constructor

        public DranetiaDateTimeRangePanel()
            : base()
        {
            // Sets a local value equal to the registered default, so the start date picker is the
            // input focused first.
            DranetiaDateTimePanelViewState = DranetiaDateTimeRangePanelViewState.START_CALENDAR;

            // Each panel gets its own command instance, replacing the null default of
            // InputIconClickedCommandProperty; a binding or setter can still replace it.
            InputIconClickedCommand = new GalaSoft.MvvmLight.Command.RelayCommand<object>(ExecuteInputIconClickedCommand);

            // Evaluated once here; the value stays until Is24Hours is set again.
            Is24Hours = _helper.Is24HourTimePattern();
        }

        #endregion Class Constructor

        #region Template Parts

        protected const string START_CALENDAR = "PART_StartCalendar";
        protected const string END_CALENDAR = "PART_EndCalendar";
        protected const string START_CLOCK = "PART_StartClock";
        protected const string END_CLOCK = "PART_EndClock";
        protected const string ROOT_GRID = "PART_RootGrid";
        protected const string EXPAND_BUTTON = "PART_ExpandButton";

        #endregion Template Parts

        #region Fields

        /// <summary>
        /// Set at the end of OnApplyTemplate; a second call throws instead of attaching every
        /// handler twice.
        /// </summary>
        private bool _templateApplied;

        private Clock _startClock;
        private Clock _endClock;
        private Calendar _startCalendar;
        private Calendar _endCalendar;
        /// <summary>
        /// Navigation buttons inside each calendar's CalendarItem template, found in
        /// Calendar_Loaded; they stay null until then, and the mouse wheel handler does nothing
        /// while they are null.
        /// </summary>
        private Button _startCalendarPreviousButton;
        private Button _endCalendarPreviousButton;
        private Button _startCalendarNextButton;
        private Button _endCalendarNextButton;
        private Panel _rootGrid;
        private Button _expandButton;

        /// <summary>
        /// Set once a calendar's SelectedDate binding has been created, so later Loaded, visibility
        /// and layout events do not bind it again.
        /// </summary>
        private bool _isStartCalendarSelectedDateAttached;
        private bool _isEndCalendarSelectedDateAttached;

        #endregion Fields

        #region Overrides

        public override void OnApplyTemplate()
        {
            if (_templateApplied)
            {
                throw new Exception("Template already applied");
            }

            base.OnApplyTemplate();

            // The four picker fields are used directly after base.OnApplyTemplate, so they must be
            // set by then; a null picker would throw inside InitializeControl.
            InitializeControl(_startTimePicker, true);
            InitializeControl(_endTimePicker, false);
            InitializeControl(_startDatePicker, true);
            InitializeControl(_endDatePicker, false);

            // A part that is a Clock but not a DranetiaClock is treated as absent.
            _startClock = GetTemplateChild(START_CLOCK) as DranetiaClock;
            _endClock = GetTemplateChild(END_CLOCK) as DranetiaClock;
            _startCalendar = GetTemplateChild(START_CALENDAR) as Calendar;
            _endCalendar = GetTemplateChild(END_CALENDAR) as Calendar;

            // Clocks are handed to their time pickers, while calendars get mouse, load, visibility
            // and layout handlers that finish wiring them later.
            InitializeControl(_startClock, _startTimePicker);
            InitializeControl(_endClock, _endTimePicker);
            InitializeControl(_startCalendar, true);
            InitializeControl(_endCalendar, false);

            _rootGrid = GetTemplateChild(ROOT_GRID) as Panel;
            _expandButton = GetTemplateChild(EXPAND_BUTTON) as Button;

            // The expand button part is required: its Click is subscribed without a null check.
            _expandButton.Click += ExpandButton_Click;

            _templateApplied = true;
        }

        #endregion Overrides

        #region Initialization

        private void InitializeControl(Calendar calendar, bool start)
        {
            if (calendar != null)
            {
                // Registered as a preview handler on the calendar so it runs for a mouse-up
                // anywhere inside it, before its children see the bubbling event.
                calendar.AddHandler(UIElement.PreviewMouseUpEvent, new MouseButtonEventHandler(Calendar_MouseUp));
                calendar.Loaded += Calendar_Loaded;
                calendar.MouseWheel += Calendar_MouseWheel;
                calendar.IsVisibleChanged += Calendar_IsVisibleChanged;

                // The end handler is attached only when the argument is the _endCalendar field,
                // which OnApplyTemplate assigns before this call.
                if (start)
                {
                    // Removed again in StartCalendar_LayoutUpdated once the binding is in place.
                    calendar.LayoutUpdated += StartCalendar_LayoutUpdated;
                }
                else if (calendar == _endCalendar)
                {
                    calendar.LayoutUpdated += EndCalendar_LayoutUpdated;
                }
            }
        }

        private void InitializeControl(Clock clock, DranetiaTimePicker timePicker)
        {
            if (clock != null)
            {
                // With no clock part the picker's Clock is left as it was.
                timePicker.Clock = clock;
            }
        }

        private void InitializeControl(DranetiaDatePicker datePicker, bool start)
        {
            if (start)
            {
                // handledEventsToo is true so focus still switches the view state when an inner
                // element of the picker has already marked GotFocus handled.
                datePicker.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(StartDatePickerGotFocus), true);
            }
            else
            {
                datePicker.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(EndDatePickerGotFocus), true);
            }

            // Only manual date changes update StartDisplayDate or EndDisplayDate.
            datePicker.SelectedDateManuallyChanged += DatePicker_SelectedDateManuallyChanged;
        }

        private void InitializeControl(DranetiaTimePicker timePicker, bool start)
        {
            if (start)
            {
                timePicker.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(StartTimePickerGotFocus), true);
            }
            else
            {
                timePicker.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(EndTimePickerGotFocus), true);
            }

            timePicker.LastClockDisplayModeChanged += TimePicker_LastClockDisplayModeChanged;

            // The flag is raised around the initial assignment and cleared in finally, so it is
            // reset even if setting ClockTime throws.
            timePicker._suppressClockTimeChangeNotification = true;

            try
            {
                // Starts each time picker at midnight of today's date.
                timePicker.ClockTime = DateTime.Now.Date;
            }
            finally
            {
                timePicker._suppressClockTimeChangeNotification = false;
            }
        }

        /// <summary>
        /// Copies the picker's last clock display mode onto its clock, so the clock opens in the
        /// same mode; nothing happens if the picker has no clock or no last mode.
        /// </summary>
        private void TimePicker_LastClockDisplayModeChanged(object sender, EventArgs e)
        {
            var timePicker = sender as DranetiaTimePicker;
            if (timePicker != null && timePicker.Clock != null)
            {
                if (timePicker.LastClockDisplayMode.HasValue)
                {
                    timePicker.Clock.DisplayMode = timePicker.LastClockDisplayMode.Value;
                }
            }
        }

        #endregion Initialization

        #region Dependency Properties

        /// <summary>
        /// Which of the four inputs the panel treats as current: set by the GotFocus handlers and
        /// read by FocusInput and the icon command.
        /// </summary>
        public static readonly DependencyProperty DranetiaDateTimePanelViewStateProperty =
            DependencyProperty.Register(nameof(DranetiaDateTimePanelViewState), typeof(DranetiaDateTimeRangePanelViewState), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(DranetiaDateTimeRangePanelViewState.START_CALENDAR));

        public DranetiaDateTimeRangePanelViewState DranetiaDateTimePanelViewState
        {
            get { return (DranetiaDateTimeRangePanelViewState)GetValue(DranetiaDateTimePanelViewStateProperty); }
            set { SetValue(DranetiaDateTimePanelViewStateProperty, value); }
        }

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(DateTime?), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(null));

        public DateTime? Minimum
        {
            get { return (DateTime?)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(DateTime?), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(null));

        public DateTime? Maximum
        {
            get { return (DateTime?)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// The default DateTime.Now is read once when the static field is initialized, so every
        /// instance shares that moment, with its time of day, until the value is set.
        /// </summary>
        public static readonly DependencyProperty StartDisplayDateProperty =
            DependencyProperty.Register(nameof(StartDisplayDate), typeof(DateTime?), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(DateTime.Now));

        public DateTime? StartDisplayDate
        {
            get { return (DateTime?)GetValue(StartDisplayDateProperty); }
            set { SetValue(StartDisplayDateProperty, value); }
        }

        public static readonly DependencyProperty EndDisplayDateProperty =
            DependencyProperty.Register(nameof(EndDisplayDate), typeof(DateTime?), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(DateTime.Now));

        public DateTime? EndDisplayDate
        {
            get { return (DateTime?)GetValue(EndDisplayDateProperty); }
            set { SetValue(EndDisplayDateProperty, value); }
        }

        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register(nameof(IsExpanded), typeof(bool), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(true, IsExpandedPropertyChanged));

        private static void IsExpandedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DranetiaDateTimeRangePanel)?.IsExpandedChanged();
        }

        /// <summary>
        /// Reacts only to collapsing a loaded panel: unless the icon command is running, focus
        /// moves to the input for the current view state, but only if none of the four pickers
        /// itself holds keyboard focus.
        /// </summary>
        private void IsExpandedChanged()
        {
            if (IsLoaded)
            {
                if (!IsExpanded)
                {
                    if (!_suppressAutoFocus)
                    {
                        // IsKeyboardFocused is true only for the element that holds focus, not for
                        // its descendants, so focus inside a picker's text box does not count
                        // here.
                        if (!_startDatePicker.IsKeyboardFocused &&
                            !_startTimePicker.IsKeyboardFocused &&
                            !_endDatePicker.IsKeyboardFocused &&
                            !_endTimePicker.IsKeyboardFocused)
                        {
                            FocusInput(DranetiaDateTimePanelViewState);
                        }
                    }
                }
            }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public static readonly DependencyProperty IsExpandButtonVisibleProperty =
            DependencyProperty.Register(nameof(IsExpandButtonVisible), typeof(bool), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(true));

        public bool IsExpandButtonVisible
        {
            get { return (bool)GetValue(IsExpandButtonVisibleProperty); }
            set { SetValue(IsExpandButtonVisibleProperty, value); }
        }

        public static readonly DependencyProperty InputIconClickedCommandProperty =
            DependencyProperty.Register(nameof(InputIconClickedCommand), typeof(ICommand), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(null));

        public ICommand InputIconClickedCommand
        {
            get { return (ICommand)GetValue(InputIconClickedCommandProperty); }
            set { SetValue(InputIconClickedCommandProperty, value); }
        }

        public static readonly DependencyProperty StartIconProperty =
            DependencyProperty.Register(nameof(StartIcon), typeof(ImageSource), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(null));

        public ImageSource StartIcon
        {
            get { return (ImageSource)GetValue(StartIconProperty); }
            set { SetValue(StartIconProperty, value); }
        }

        public static readonly DependencyProperty EndIconProperty =
            DependencyProperty.Register(nameof(EndIcon), typeof(ImageSource), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(null));

        public ImageSource EndIcon
        {
            get { return (ImageSource)GetValue(EndIconProperty); }
            set { SetValue(EndIconProperty, value); }
        }

        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register(nameof(IconHeight), typeof(double), typeof(DranetiaDateTimeRangePanel), new FrameworkPropertyMetadata(0.0));

        public double IconHeight
        {
            get { return (double)GetValue(IconHeightProperty); }
            set { SetValue(IconHeightProperty, value); }
        }

        /// <summary>
        /// The registered default false is replaced by a local value in the constructor.
        /// </summary>
        public static readonly DependencyProperty Is24HoursProperty =
            DependencyProperty.Register(nameof(Is24Hours), typeof(bool), typeof(DranetiaDateTimeRangePanel), new PropertyMetadata(false));

        public bool Is24Hours
        {
            get { return (bool)GetValue(Is24HoursProperty); }
            set { SetValue(Is24HoursProperty, value); }
        }

        #endregion Dependency Properties

        #region Event Handlers

        private void ExpandButton_Click(object sender, RoutedEventArgs e)
        {
            IsExpanded = !IsExpanded;
        }

        /// <summary>
        /// Turns the wheel into calendar paging by raising Click on the template's navigation
        /// buttons. For example, Delta -120 raises Click on the previous button and Delta 120 on
        /// the next button. A Delta of 0, a missing button or a calendar other than the two parts
        /// leaves the event unhandled.
        /// </summary>
        private void Calendar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            var calendar = sender as Calendar;

            Button previousButton;
            Button nextButton;

            if (calendar == _startCalendar)
            {
                previousButton = _startCalendarPreviousButton;
                nextButton = _startCalendarNextButton;
            }
            else if (calendar == _endCalendar)
            {
                previousButton = _endCalendarPreviousButton;
                nextButton = _endCalendarNextButton;
            }
            else
            {
                return;
            }

            if (e.Delta < 0 && previousButton != null)
            {
                previousButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                // Marked handled so an enclosing scroll viewer does not also scroll.
                e.Handled = true;
            }
            else if (e.Delta > 0 && nextButton != null)
            {
                nextButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                e.Handled = true;
            }
        }

        private void Calendar_Loaded(object sender, RoutedEventArgs e)
        {
            var calendar = sender as Calendar;
            if (calendar != null)
            {
                // The navigation buttons sit in the CalendarItem's template, so they are looked up
                // in two steps: first PART_CalendarItem in the calendar's template, then the
                // buttons in its own template.
                var calendarItem = calendar.Template.FindName("PART_CalendarItem", calendar) as CalendarItem;
                if (calendarItem != null)
                {
                    if (calendar == _startCalendar)
                    {
                        _startCalendarPreviousButton = calendarItem.Template.FindName("PART_PreviousButton", calendarItem) as Button;
                        _startCalendarNextButton = calendarItem.Template.FindName("PART_NextButton", calendarItem) as Button;
                    }
                    else if (calendar == _endCalendar)
                    {
                        _endCalendarPreviousButton = calendarItem.Template.FindName("PART_PreviousButton", calendarItem) as Button;
                        _endCalendarNextButton = calendarItem.Template.FindName("PART_NextButton", calendarItem) as Button;
                    }
                }

                // Loaded is one of three chances to bind; if the calendar has no size yet,
                // IsVisibleChanged or LayoutUpdated retries.
                AttachCalendarSelectedDate(calendar);
            }
        }

        private void Calendar_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AttachCalendarSelectedDate(sender as Calendar);
        }

        /// <summary>
        /// LayoutUpdated is raised for every layout pass in the tree, so the handler unsubscribes
        /// as soon as the binding exists.
        /// </summary>
        private void StartCalendar_LayoutUpdated(object sender, EventArgs e)
        {
            if (AttachCalendarSelectedDate(_startCalendar))
            {
                _startCalendar.LayoutUpdated -= StartCalendar_LayoutUpdated;
            }
        }

        private void EndCalendar_LayoutUpdated(object sender, EventArgs e)
        {
            if (AttachCalendarSelectedDate(_endCalendar))
            {
                _endCalendar.LayoutUpdated -= EndCalendar_LayoutUpdated;
            }
        }

        /// <summary>
        /// Moves the display date to midnight of the newly chosen date; for example, a manual entry
        /// of 14:30 on some day sets StartDisplayDate to 00:00 that day. A cleared date leaves the
        /// display date unchanged.
        /// </summary>
        private void DatePicker_SelectedDateManuallyChanged(object sender, RoutedEventArgs e)
        {
            var datePicker = sender as DranetiaDatePicker;
            if (datePicker != null)
            {
                if (datePicker.SelectedDate != null)
                {
                    if (datePicker == _startDatePicker)
                    {
                        StartDisplayDate = datePicker.SelectedDate.Value.Date;
                    }
                    else if (datePicker == _endDatePicker)
                    {
                        EndDisplayDate = datePicker.SelectedDate.Value.Date;
                    }
                }
            }
        }

        // Workaround for WPF bug that captures the mouse on clicking inside the Calendar causing the selected date to not be updated in the binding.
        private void Calendar_MouseUp(object sender, MouseEventArgs e)
        {
            if (Mouse.Captured is CalendarItem)
            {
                Mouse.Capture(null);
            }
        }

        /// <summary>
        /// Each picker's GotFocus sets the view state to its own input, so the last focused input
        /// is the one FocusInput returns to.
        /// </summary>
        private void StartDatePickerGotFocus(object sender, RoutedEventArgs e)
        {
            DranetiaDateTimePanelViewState = DranetiaDateTimeRangePanelViewState.START_CALENDAR;
        }

        private void EndDatePickerGotFocus(object sender, RoutedEventArgs e)
        {
            DranetiaDateTimePanelViewState = DranetiaDateTimeRangePanelViewState.END_CALENDAR;
        }

        private void StartTimePickerGotFocus(object sender, RoutedEventArgs e)
        {
            DranetiaDateTimePanelViewState = DranetiaDateTimeRangePanelViewState.START_CLOCK;
        }

        private void EndTimePickerGotFocus(object sender, RoutedEventArgs e)
        {
            DranetiaDateTimePanelViewState = DranetiaDateTimeRangePanelViewState.END_CLOCK;
        }

        #endregion Event Handlers

        #region Functions

        /// <summary>
        /// Maps a view state to its picker; any value outside the four cases gives null, which
        /// makes FocusInput do nothing.
        /// </summary>
        private UIElement InputFromViewState(DranetiaDateTimeRangePanelViewState inputViewState)
        {
            switch (inputViewState)
            {
                case DranetiaDateTimeRangePanelViewState.START_CALENDAR: return _startDatePicker;
                case DranetiaDateTimeRangePanelViewState.START_CLOCK: return _startTimePicker;
                case DranetiaDateTimeRangePanelViewState.END_CALENDAR: return _endDatePicker;
                case DranetiaDateTimeRangePanelViewState.END_CLOCK: return _endTimePicker;
                default: return null;
            }
        }

        /// <summary>
        /// The default START_CLOCK applies only to callers that pass no state; the calls in this
        /// class all pass DranetiaDateTimePanelViewState.
        /// </summary>
        internal void FocusInput(DranetiaDateTimeRangePanelViewState inputViewState = DranetiaDateTimeRangePanelViewState.START_CLOCK)
        {
            var input = InputFromViewState(inputViewState);

            if (input != null)
            {
                // A loaded panel focuses through DispatcherFocus with its Dispatcher; before
                // loading, the input is only recorded as FocusedElement on _rootGrid via
                // FocusManager.SetFocusedElement.
                if (IsLoaded)
                {
                    input.DispatcherFocus(Dispatcher);
                }
                else
                {
                    FocusManager.SetFocusedElement(_rootGrid, input);
                }
            }
        }

        /// <summary>
        /// Routes a calendar to its own date picker and attach flag; a calendar that matches
        /// neither field returns false.
        /// </summary>
        private bool AttachCalendarSelectedDate(Calendar calendar)
        {
            if (calendar == _startCalendar)
            {
                return AttachCalendarSelectedDate(calendar, _startDatePicker, ref _isStartCalendarSelectedDateAttached);
            }
            else if (calendar == _endCalendar)
            {
                return AttachCalendarSelectedDate(calendar, _endDatePicker, ref _isEndCalendarSelectedDateAttached);
            }

            return false;
        }

        /// <summary>
        /// Binds only when the calendar is loaded, visible and measured to a non-zero width and
        /// height; returns true if the binding was made now or on an earlier call, and never
        /// rebinds.
        /// </summary>
        private static bool AttachCalendarSelectedDate(Calendar calendar, DatePicker datePicker, ref bool isCalendarSelectedDateAttached)
        {
            if (!isCalendarSelectedDateAttached && calendar.IsLoaded && calendar.IsVisible && calendar.ActualHeight > 0 && calendar.ActualWidth > 0)
            {
                // Creates, through the CreateBindingForProperty extension, a binding between
                // Calendar.SelectedDate and the picker's SelectedDate.
                calendar.CreateBindingForProperty(Calendar.SelectedDateProperty, nameof(DatePicker.SelectedDate), datePicker);
                isCalendarSelectedDateAttached = true;
            }

            return isCalendarSelectedDateAttached;
        }

        #endregion Functions

        #region Overrides

        /// <summary>
        /// When the panel itself, not one of its children, receives keyboard focus and the event is
        /// still unhandled, focus is passed to the input for the current view state unless the icon
        /// command is running.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);

            if (!e.Handled)
            {
                if (e.NewFocus == this)
                {
                    if (!_suppressAutoFocus)
                    {
                        FocusInput(DranetiaDateTimePanelViewState);
                    }                    
                }
            }
        }

        #endregion Overrides

        #region Commands

        /// <summary>
        /// True only while ExecuteInputIconClickedCommand runs; the collapse handler and
        /// OnGotKeyboardFocus skip moving focus while it is set.
        /// </summary>
        private bool _suppressAutoFocus;

        /// <summary>
        /// A collapsed panel expands; an expanded panel collapses only when the parameter is the
        /// input of the current view state, and otherwise stays open. For example, with state
        /// START_CALENDAR, passing _startDatePicker collapses the panel. Passing _endDatePicker
        /// keeps it open, and focusing that picker switches the state to END_CALENDAR.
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

                if (elementToFocus is UIElement uiElement)
                {
                    // Focusing the element fires the GotFocus handlers, which update the view
                    // state; a parameter that is not a UIElement is not focused.
                    uiElement.Focus();
                }
            }
            finally
            {
                // Cleared in finally so a throwing setter or focus call cannot leave auto-focus
                // switched off.
                _suppressAutoFocus = false;
            }
        }

        #endregion Commands
    }
}
