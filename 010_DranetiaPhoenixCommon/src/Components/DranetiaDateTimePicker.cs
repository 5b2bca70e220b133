/*
 * Keeps a nullable DateTime Value in sync with two template parts, a date picker for the day and a
 * time picker for the time of day. Changes to Value flow into the pickers through ValueChanged,
 * and picker selection events flow back through UpdateValue, which rebuilds Value from the picked
 * date plus the picked time of day. Two flags stop each direction from echoing into the other
 * while it writes. The pickers are found in OnApplyTemplate, and the Loaded handler pushes Value
 * into them once the control is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Combines a date picker and a time picker into a single nullable <see cref="DateTime"/> value.
    /// </summary>
    [TemplatePart(Name = "PART_DatePicker", Type = typeof(DranetiaDatePicker))]
    [TemplatePart(Name = "PART_TimePicker", Type = typeof(DranetiaTimePicker))]
    public class DranetiaDateTimePicker : Control
    {
        #region Constants

        private const string DATEPICKER = "PART_DatePicker";
        private const string TIMEPICKER = "PART_TimePicker";

        #endregion Constants

        #region Properties

        /// <summary>
        /// BindsTwoWayByDefault lets a binding on Value write picker edits back to its source
        /// without Mode=TwoWay; the callback sends every change, including those made by
        /// UpdateValue, to ValueChanged.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
            typeof(DateTime?), typeof(DranetiaDateTimePicker), new FrameworkPropertyMetadata(null,
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChangedCallback));

        public static readonly DependencyProperty DatePickerStyleProperty = DependencyProperty.Register("DatePickerStyle",
            typeof(Style), typeof(DranetiaDateTimePicker));

        public static readonly DependencyProperty TimePickerStyleProperty = DependencyProperty.Register("TimePickerStyle",
            typeof(Style), typeof(DranetiaDateTimePicker));

        /// <summary>
        /// Both stay null until OnApplyTemplate runs, which is why ValueChanged checks them.
        /// </summary>
        protected DranetiaDatePicker _datePicker;
        protected DranetiaTimePicker _timePicker;

        /// <summary>
        /// _ignoreValueChangedEvent is set while UpdateValue writes Value, and
        /// _ignoreInputControlEvents while ValueChanged writes the pickers, so neither write
        /// triggers the other direction.
        /// </summary>
        private bool _ignoreValueChangedEvent;
        private bool _ignoreInputControlEvents;

        #endregion Properties

        #region Constructor

        /// <summary> Initializes static DranetiaDateTimePicker metadata. </summary>
        static DranetiaDateTimePicker()
        {
            // Points the default style key at this type so the theme style for
            // DranetiaDateTimePicker supplies the template with both parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DranetiaDateTimePicker), new FrameworkPropertyMetadata(typeof(DranetiaDateTimePicker)));
        }

        /// <summary> Constructor </summary>
        public DranetiaDateTimePicker()
        {
            // Value may be set before the template exists, when the pickers are still null; this
            // pushes it into them after loading.
            Loaded += (s, e) => ValueChanged();
        }

        #endregion Constructor

        #region DependencyProperty Support

        /// <summary>
        /// A value that defines the associated <see cref="DateTime"/>.
        /// </summary>
        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Style DatePickerStyle
        {
            get { return (Style)GetValue(DatePickerStyleProperty); }
            set { SetValue(DatePickerStyleProperty, value); }
        }

        public Style TimePickerStyle
        {
            get { return (Style)GetValue(TimePickerStyleProperty); }
            set { SetValue(TimePickerStyleProperty, value); }
        }

        /// <summary>
        /// Called when property changes.
        /// </summary>
        private static void ValuePropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // Sender could be an instance of a derived class cast as DranetiaDateTimePicker.
            (dependencyObject as DranetiaDateTimePicker)?.ValueChanged();
        }

        #endregion DependencyProperty Support

        #region Methods

        protected virtual void ValueChanged()
        {
            if (_ignoreValueChangedEvent) return;

            // The flag is cleared in finally so an exception from a picker setter cannot leave
            // picker events ignored afterwards.
            _ignoreInputControlEvents = true;
            try
            {
                if (_datePicker != null)
                {
                    // The date picker gets only the date part at midnight; the Equals checks skip
                    // writing an unchanged value, so no needless change events are raised.
                    if (!Equals(_datePicker.SelectedDate, Value?.Date))
                        _datePicker.SelectedDate = Value?.Date;
                }
                if (_timePicker != null)
                {
                    // The time picker receives the whole DateTime; UpdateValue later reads only
                    // its TimeOfDay.
                    if (!Equals(_timePicker.SelectedTime, Value))
                        _timePicker.SelectedTime = Value;
                }
            }
            finally
            {
                _ignoreInputControlEvents = false;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Both parts are used straight after the as cast, so the template must provide them
            // with the declared types.
            _datePicker = GetTemplateChild(DATEPICKER) as DranetiaDatePicker;
            _datePicker.SelectedDateChanged += datePicker_SelectedDateChanged;

            _timePicker = GetTemplateChild(TIMEPICKER) as DranetiaTimePicker;
            _timePicker.SelectedTimeChanged += timePicker_SelectedTimeChanged;
        }

        private void timePicker_SelectedTimeChanged(object sender, EventArgs e)
        {
            if (_ignoreInputControlEvents) return;

            UpdateValue(sender as UIElement);
        }

        private void datePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_ignoreInputControlEvents) return;

            UpdateValue(sender as UIElement);
        }

        private void UpdateValue(UIElement sourceTrigger)
        {
            try
            {
                // With a day picked and 09:15 in the time picker, Value becomes that day at 09:15;
                // with no time picked, the day at midnight; with no day picked, null whatever the
                // time.
                TimeSpan timePickerSelection = (_timePicker.SelectedTime == null) ? TimeSpan.Zero : _timePicker.SelectedTime.Value.TimeOfDay;
                DateTime? datePickerSelection = (_datePicker.SelectedDate == null) ? (DateTime?)null : _datePicker.SelectedDate.Value.Date;
                // need DateTime? so adding TimeSpan does not cause null reference
                DateTime? dateValue = (datePickerSelection == null) ? (DateTime?)null : datePickerSelection.Value.Add(timePickerSelection);
                // Suppresses ValueChanged so writing Value does not push the same value straight
                // back into the pickers that raised the event.
                _ignoreValueChangedEvent = true;
                try
                {
                    Value = dateValue;
                }
                finally
                {
                    _ignoreValueChangedEvent = false;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged at debug level and not rethrown, so a picker selection
                // event never fails because of it.
                Log.DebugException(e);
            }
        }

        #endregion Methods
    }
}
