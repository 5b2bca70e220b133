/*
 * A date picker whose text box can be edited part by part and whose calendar drop-down follows
 * keyboard focus. OnApplyTemplate finds the template's text box and popup and wires up their
 * handlers. Up/Down/PageUp/PageDown keys and the mouse wheel over the text go through
 * HandleIncrementEvent. That method first syncs SelectedDate with the typed text and only then
 * steps the date part under the caret, using the shared DranetiaDateTimeHelper. Ctrl+Left/Right
 * move the selection between date parts, and every SelectedDate change raises
 * ReevaluateShouldShowWatermark so a watermark can follow ShouldShowWatermark.
 */
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Interfaces;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Components
{
    public class DranetiaDatePicker : DatePicker, IWatermarkSupport
    {
        #region Events

        /// <summary>
        /// Raised from OnSelectedDateChanged, so listeners can query ShouldShowWatermark again
        /// after any SelectedDate change.
        /// </summary>
        public event EventHandler ReevaluateShouldShowWatermark;

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty TextBoxStyleProperty;
        public static readonly DependencyProperty IconButtonCommandProperty;

        #endregion

        #region Constructors

        static DranetiaDatePicker()
        {
            TextBoxStyleProperty =
                DependencyProperty.Register("TextBoxStyle",
                    typeof(Style),
                    typeof(DranetiaDatePicker));

            IconButtonCommandProperty =
                DependencyProperty.Register("IconButtonCommand",
                    typeof(ICommand),
                    typeof(DranetiaDatePicker),
                    new FrameworkPropertyMetadata(null));

            // Points the default style key at this type, so the control takes its own theme style
            // instead of the base DatePicker template.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DranetiaDatePicker),
                new FrameworkPropertyMetadata(typeof(DranetiaDatePicker)));
        }

        #endregion

        #region Private Variable

        /// <summary>
        /// Supplies the DateTimeFormatInfo and the pattern-part logic used for parsing, selecting
        /// and stepping the date parts.
        /// </summary>
        private readonly DranetiaDateTimeHelper _helper = new DranetiaDateTimeHelper();
        private TextBox _textBox;
        /// <summary>
        /// Set at the end of OnApplyTemplate and never cleared.
        /// </summary>
        private bool _templateApplied;
        private DranetiaDateTimePopup _popup;

        private System.Windows.Controls.Calendar _calendar;
        private Button _calendarPreviousButton;
        private Button _calendarNextButton;

        #endregion

        #region Public Properties

        public Style TextBoxStyle
        {
            get { return (Style)this.GetValue(TextBoxStyleProperty); }
            set { this.SetValue(TextBoxStyleProperty, value); }
        }

        /// <summary>
        /// Long or short date pattern matching SelectedDateFormat, or null when the helper has no
        /// format info.
        /// </summary>
        public string Pattern
        {
            get
            {
                DateTimeFormatInfo info = _helper.DateTimeFormatInfo;
                if (info != null)
                {
                    return SelectedDateFormat == DatePickerFormat.Long ? info.LongDatePattern : info.ShortDatePattern;
                }

                return null;
            }
        }

        public string PatternSeparator
        {
            get
            {
                DateTimeFormatInfo info = _helper.DateTimeFormatInfo;
                if (info != null)
                {
                    return info.DateSeparator;
                }

                return null;
            }
        }

        #endregion

        #region Overridden Methods

        public override void OnApplyTemplate()
        {
            // Because of this guard, a second template application throws, so the handlers below
            // are attached only once.
            if (_templateApplied)
                { throw new Exception("Template already applied"); }

            base.OnApplyTemplate();

            _textBox = GetTemplateChild("PART_TextBox") as TextBox;
            _textBox.AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(_textBox_MouseLeftButtonDown));
            _textBox.AddHandler(PreviewKeyDownEvent, new KeyEventHandler(TextBox_OnPreviewKeyDown));
            // Added without handledEventsToo, so the handler runs only if nothing earlier marked
            // the wheel event handled.
            _textBox.AddHandler(MouseWheelEvent, new MouseWheelEventHandler((sender, e) => { TextBox_OnMouseWheel(sender, e); }));

            //events and variables handling for fixing scrolling on buttons in calendar popup
            _popup = GetTemplateChild("PART_Popup") as DranetiaDateTimePopup;
            if (_popup != null)
            {
                _popup.ClosePopup += _popup_ClosePopup;
                _calendar = _popup.Child as System.Windows.Controls.Calendar;
                if (_calendar != null)
                {
                    _calendar.Loaded += Calendar_Loaded;
                    _calendar.MouseWheel += Calendar_MouseWheel;
                }
            }

            _templateApplied = true;
        }

        private void Calendar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A downward wheel turn (negative delta) clicks the previous-month button and an
            // upward turn clicks the next one. Marking the event handled keeps the wheel from also
            // scrolling elsewhere. Nothing happens until Calendar_Loaded has found the buttons.
            if (e.Delta < 0 && _calendarPreviousButton != null)
            {
                _calendarPreviousButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                e.Handled = true;
            }
            else if (e.Delta > 0 && _calendarNextButton != null)
            {
                _calendarNextButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                e.Handled = true;
            }
        }

        private void Calendar_Loaded(object sender, RoutedEventArgs e)
        {
            // The navigation buttons sit inside the CalendarItem's own template, so they can be
            // looked up only after the calendar has loaded and applied its templates.
            if (_calendar.Template.FindName("PART_CalendarItem", _calendar) is
                System.Windows.Controls.Primitives.CalendarItem calendarItem)
            {
                _calendarPreviousButton = calendarItem.Template.FindName("PART_PreviousButton", calendarItem) as Button;
                _calendarNextButton = calendarItem.Template.FindName("PART_NextButton", calendarItem) as Button;
            }
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);

            if (_popup == null)
                return;

            // Within 500 ms of the popup's last Current_Activated call, focus changes leave the
            // drop-down state as it is.
            if (_popup.WasAppJustActivated())
            {
                return;
            }

            // Otherwise the drop-down is open exactly while keyboard focus is inside the control.
            // When it opens, focus is moved to the text box so key handling stays on the text.
            IsDropDownOpen = IsKeyboardFocusWithin;
            if (IsDropDownOpen)
            {
                if (_textBox?.IsKeyboardFocused == false)
                {
                    _textBox.Focus();
                }
            }
        }

        private void TextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                case Key.PageUp:
                    {
                        // The caret index tells the helper which date part to step. The key is
                        // swallowed only if something actually changed.
                        if (HandleIncrementEvent(1, _textBox.CaretIndex))
                        {
                            e.Handled = true;
                        }
                        break;
                    }

                case Key.Down:
                case Key.PageDown:
                    {
                        if (HandleIncrementEvent(-1, _textBox.CaretIndex))
                        {
                            e.Handled = true;
                        }
                        break;
                    }
                case Key.Enter:
                case Key.Escape:
                    {
                        // Enter and Escape only close an open drop-down. With it closed they pass
                        // through to the base behaviour.
                        if (IsDropDownOpen)
                        {
                            IsDropDownOpen = false;
                            e.Handled = true;
                        }
                        break;
                    }
                case Key.Left:
                    {
                        if (e.IsControlKeyDown())
                        {
                            // The key is handled only when the helper returns a part. Otherwise
                            // the normal Ctrl+Left word jump still happens.
                            if (_helper.SelectPreviousPartInTextBox(_textBox, Pattern, PatternSeparator) != null)
                            {
                                e.Handled = true;
                            }
                        }
                        break;
                    }
                case Key.Right:
                    {
                        if (e.IsControlKeyDown())
                        {
                            if (_helper.SelectNextPartInTextBox(_textBox, Pattern, PatternSeparator) != null)
                            {
                                e.Handled = true;
                            }
                        }
                        break;
                    }
            }
        }

        private void TextBox_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only the sign of Delta matters: any positive delta steps by +1 (e.g. 120 gives 1)
            // and any negative delta steps by -1. A zero delta does nothing.
            int increment = 0;
            if (e.Delta > 0)
            {
                increment = 1;
            }
            else if (e.Delta < 0)
            {
                increment = -1;
            }

            if (increment != 0)
            {
                // The part to step is the one under the mouse pointer, not the current caret
                // position. A negative index means the pointer is not over any character, and then
                // the event is left alone.
                int caretIndex = _textBox.GetCaretIndexFromPoint(e.GetPosition(_textBox));
                if (caretIndex >= 0)
                {
                    if (HandleIncrementEvent(increment, caretIndex))
                    {
                        if (!_textBox.IsFocused)
                        {
                            _textBox.Focus();
                        }

                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a date only when the text parses with the helper's format info and differs from
        /// SelectedDate. An unparsable text and an unchanged date both give null.
        /// </summary>
        private DateTime? GetDateFromTextBox()
        {
            DateTime date;
            if (DateTime.TryParse(_textBox.Text, _helper.DateTimeFormatInfo, DateTimeStyles.None, out date))
            {
                if (!date.Equals(this.SelectedDate))
                {
                    return date;
                }
            }

            return null;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The popup raises ClosePopup when the window is clicked outside its child.
        /// </summary>
        private void _popup_ClosePopup(object sender, EventArgs e)
        {
            IsDropDownOpen = false;
        }

        private void _textBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click in the text box opens the drop-down, but only when the template supplied a
            // popup.
            if (!IsDropDownOpen && _popup != null)
            {
                IsDropDownOpen = true;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns true when it changed the date or the text, which lets callers mark the input
        /// handled.
        /// </summary>
        private bool HandleIncrementEvent(int increment, int caretIndex)
        {
            // With no date selected, the first step only picks DisplayDate and does not increment
            // it.
            if (!SelectedDate.HasValue)
            {
                SelectedDate = DisplayDate;
                return true;
            }

            // Typed but not yet committed text is adopted first, so the step starts from what the
            // user sees.
            DateTime? dateFromTextBox = GetDateFromTextBox();
            if (dateFromTextBox.HasValue)
            {
                if (!SelectedDate.Equals(dateFromTextBox))
                {
                    SelectedDate = dateFromTextBox;
                }
            }

            if (_helper.DateTimeFormatInfo != null)
            {
                string pattern = Pattern;
                string patternSeparator = PatternSeparator;

                string dateTimeString = DateTimeToString(SelectedDate.Value);
                // If the text differs from the formatted SelectedDate, this step only rewrites the
                // text. The part under the caret is found in the old text and reselected in the
                // new one, so the next key press does the actual increment.
                if (Text.IsDifferent(dateTimeString))
                {
                    PatternPart patternPart = _helper.GetPatternPart(Text, caretIndex, pattern, patternSeparator);

                    SetText(dateTimeString);

                    if (patternPart != null)
                    {
                        _helper.SelectPartInTextBox(_textBox, patternPart.Index, patternSeparator);
                    }

                    return true;
                }

                // The display bounds are cut to their date portion before being passed to the
                // helper as limits for the result.
                DateTime? displayDateStart = DisplayDateStart == null ? (DateTime?)null : DisplayDateStart.Value.Date;
                DateTime? displayDateEnd = DisplayDateEnd == null ? (DateTime?)null : DisplayDateEnd.Value.Date;
                PatternPart part;
                DateTime? result = _helper.IncrementValue(caretIndex, increment, SelectedDate.Value, pattern, patternSeparator,
                                    displayDateStart, displayDateEnd, out part);

                // A null result means no new value was produced, so the method returns false.
                if (result != null)
                {
                    SelectedDate = result;

                    _helper.SelectPartInTextBox(_textBox, part.Index, patternSeparator);

                    // Raised only on this increment path, not when a date is picked in the
                    // calendar or taken from typed text.
                    SelectedDateManuallyChanged?.Invoke(this, new RoutedEventArgs());
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region IWatermarkSupport Implementation

        public bool ShouldShowWatermark()
        {
            return !SelectedDate.HasValue;
        }

        #endregion

        #region Event Handlers

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);

            ReevaluateShouldShowWatermark?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region TextBox

        #region Properties

        public event RoutedEventHandler SelectedDateManuallyChanged;

        /// <summary>
        /// Formats with the helper's format info, not the current culture, so the text matches the
        /// patterns used for parsing and part selection. Any SelectedDateFormat other than Long or
        /// Short gives null.
        /// </summary>
        private string DateTimeToString(DateTime d)
        {
            DateTimeFormatInfo info = _helper.DateTimeFormatInfo;

            switch (SelectedDateFormat)
            {
                case DatePickerFormat.Long:
                    return string.Format(CultureInfo.CurrentCulture, d.ToString(info.LongDatePattern, info));
                case DatePickerFormat.Short:
                    return string.Format(CultureInfo.CurrentCulture, d.ToString(info.ShortDatePattern, info));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Keeps the caret at its old index, limited to the new length. For example, caret 10 with
        /// a new 8-character text ends at 8.
        /// </summary>
        private void SetText(string text)
        {
            int caretPos = _textBox.CaretIndex;
            this.Text = text;

            if (caretPos <= Text.Length)
            {
                _textBox.CaretIndex = caretPos;
            }
            else
            {
                _textBox.CaretIndex = Text.Length;
            }
        }

        public ICommand IconButtonCommand
        {
            get { return (ICommand)GetValue(IconButtonCommandProperty); }
            set { SetValue(IconButtonCommandProperty, value); }
        }

        #endregion

        #endregion

    }
}
