/*
 * Keeps the two-way Range value and the four template pickers in step in both directions. A new
 * Range goes through RangeChanged into Fill, which writes each end to its date and time picker.
 * Picker edits go through UpdateRange and Combine, which build a new Range from all four pickers.
 * Two flags stop the loop between these paths: _ignoreInputControlEvents while pickers are being
 * filled, and _ignoreRangeChanged while Range is being assigned.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Picks a date and time range with a date picker and a time picker for each end: Range
    /// takes the date of each date picker plus the time of day of its time picker (an end
    /// without a date is null), and a new Range fills the pickers.
    /// </summary>
    [TemplatePart(Name = StartDatePickerPartName, Type = typeof(DranetiaDatePicker))]
    [TemplatePart(Name = EndDatePickerPartName, Type = typeof(DranetiaDatePicker))]
    [TemplatePart(Name = StartTimePickerPartName, Type = typeof(DranetiaTimePicker))]
    [TemplatePart(Name = EndTimePickerPartName, Type = typeof(DranetiaTimePicker))]
    public class DranetiaDateTimeRangePicker : Control
    {
        /// <summary>
        /// A part that is missing, or is of another type, leaves its field null; Fill skips null
        /// pickers and Combine treats a missing date picker as an end with no date.
        /// </summary>
        protected const string StartDatePickerPartName = "PART_StartDatePicker";
        protected const string EndDatePickerPartName = "PART_EndDatePicker";
        protected const string StartTimePickerPartName = "PART_StartTimePicker";
        protected const string EndTimePickerPartName = "PART_EndTimePicker";

        /// <summary>
        /// BindsTwoWayByDefault lets a binding receive the Range built from picker input without
        /// Mode=TwoWay. The default null fills every picker with null.
        /// </summary>
        public static readonly DependencyProperty RangeProperty = DependencyProperty.Register("Range",
            typeof(DateTimeRangeNullable), typeof(DranetiaDateTimeRangePicker), new FrameworkPropertyMetadata(null,
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DranetiaDateTimeRangePicker)d).RangeChanged()));

        protected DranetiaDatePicker _startDatePicker;
        protected DranetiaDatePicker _endDatePicker;
        protected DranetiaTimePicker _startTimePicker;
        protected DranetiaTimePicker _endTimePicker;

        /// <summary>
        /// _ignoreRangeChanged is true only while UpdateRange assigns Range, and
        /// _ignoreInputControlEvents only while RangeChanged fills the pickers.
        /// </summary>
        private bool _ignoreRangeChanged;
        private bool _ignoreInputControlEvents;

        public DranetiaDateTimeRangePicker()
        {
            // Range may be set before the template parts exist.
            Loaded += (s, e) => RangeChanged();
        }

        public DateTimeRangeNullable Range
        {
            get { return (DateTimeRangeNullable)GetValue(RangeProperty); }
            set { SetValue(RangeProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _startDatePicker = GetTemplateChild(StartDatePickerPartName) as DranetiaDatePicker;
            _endDatePicker = GetTemplateChild(EndDatePickerPartName) as DranetiaDatePicker;
            _startTimePicker = GetTemplateChild(StartTimePickerPartName) as DranetiaTimePicker;
            _endTimePicker = GetTemplateChild(EndTimePickerPartName) as DranetiaTimePicker;

            // A change in any one picker rebuilds the whole Range from all four pickers.
            foreach (var datePicker in new[] { _startDatePicker, _endDatePicker })
            {
                if (datePicker != null)
                {
                    datePicker.SelectedDateChanged += (s, e) => UpdateRange();
                }
            }

            foreach (var timePicker in new[] { _startTimePicker, _endTimePicker })
            {
                if (timePicker != null)
                {
                    timePicker.SelectedTimeChanged += (s, e) => UpdateRange();
                }
            }
        }

        private void RangeChanged()
        {
            if (_ignoreRangeChanged)
            {
                return;
            }

            // Fill raises SelectedDateChanged and SelectedTimeChanged, and this flag makes
            // UpdateRange ignore them; finally clears it even if a picker setter throws.
            _ignoreInputControlEvents = true;
            try
            {
                Fill(_startDatePicker, _startTimePicker, Range?.Start);
                Fill(_endDatePicker, _endTimePicker, Range?.End);
            }
            finally
            {
                _ignoreInputControlEvents = false;
            }
        }

        private static void Fill(DranetiaDatePicker datePicker, DranetiaTimePicker timePicker, DateTime? value)
        {
            // The date picker gets only the date part, while the time picker gets the full value;
            // Combine later reads only its TimeOfDay. The equality checks skip writes that would
            // change nothing and only raise events.
            if (datePicker != null && !Equals(datePicker.SelectedDate, value?.Date))
            {
                datePicker.SelectedDate = value?.Date;
            }

            if (timePicker != null && !Equals(timePicker.SelectedTime, value))
            {
                timePicker.SelectedTime = value;
            }
        }

        private void UpdateRange()
        {
            if (_ignoreInputControlEvents)
            {
                return;
            }

            // If building or assigning the new range throws, the error is logged at debug level
            // and swallowed, and the pickers keep what the user entered.
            try
            {
                // The property callback runs synchronously inside the assignment, so it sees this
                // flag and does not write the new Range back into the pickers being edited.
                _ignoreRangeChanged = true;
                Range = new DateTimeRangeNullable(Combine(_startDatePicker, _startTimePicker), Combine(_endDatePicker, _endTimePicker));
            }
            catch (Exception e)
            {
                Log.DebugException(e);
            }
            finally
            {
                _ignoreRangeChanged = false;
            }
        }

        /// <summary>
        /// For example, a date with 09:15 in the time picker gives that day at 09:15, an empty time
        /// picker gives midnight, and no date gives null whatever the time.
        /// </summary>
        private static DateTime? Combine(DranetiaDatePicker datePicker, DranetiaTimePicker timePicker)
        {
            var date = datePicker?.SelectedDate?.Date;
            var time = timePicker?.SelectedTime?.TimeOfDay ?? TimeSpan.Zero;
            return date?.Add(time);
        }
    }
}
