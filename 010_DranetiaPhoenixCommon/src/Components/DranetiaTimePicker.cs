using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using MaterialDesignThemes.Wpf;
using MaterialDesignThemes.Wpf.Converters;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Interfaces;

namespace Dranetia.Phoenix.Common.Components
{
	/// <summary>
	/// Time picker that keeps Text, SelectedTime and ClockTime in step, using suppression flags so
	/// each update does not echo back into the property that started it. Every template part is
	/// optional: a template without one still works, without that part's behaviour.
	/// </summary>
	[TemplatePart(Name = "PART_Button", Type = typeof(Button))]
	[TemplatePart(Name = "PART_Popup", Type = typeof(DranetiaDateTimePopup))]
	[TemplatePart(Name = "PART_TextBox", Type = typeof(DatePickerTextBox))]
	[TemplatePart(Name = "PART_Clock", Type = typeof(Clock))]

	public class DranetiaTimePicker : Control, IWatermarkSupport
	{
        #region Control Parts

        private const string ElementButton = "PART_Button";

		private const string ElementPopup = "PART_Popup";

		private const string ElementTextBox = "PART_TextBox";

		private const string ElementClock = "PART_Clock";

		/// <summary>
		/// This value indicates TimePicker UI has been changed due to the SelectedTime property has
		/// been changed.  If value is false, the change was kicked off by the user directly changing
		/// the text of the TimePicker control.
		/// </summary>
		internal Boolean _suppressClockTimeChangeNotification;

		/// <summary>
		/// This value indicates TextBox UI has been changed due to the SelectedTime property has
		/// been changed.  If value is false, the change was kicked off by the user directly changing
		/// the text of the TimePicker control.
		/// </summary>
		private Boolean _suppressTextChangeNotification;

		/// <summary>
		/// This is the internal reference to the clock template part.
		/// </summary>
		protected Clock _clock;

		/// <summary>
		/// This value is set while the text is being parsed to prevent recursive text changes.
		/// </summary>
		private Boolean _suppressTextUpdates;

		/// <summary>
		/// This is the internal reference to the TextBox template part.
		/// </summary>
		protected TextBox _textBox;


		///  <summary>
		///  This value prevents the popup from being reopened immediately if the button is toggling
		///  open/close while the popup has just been light-dismissed.
		/// </summary>
		Boolean _disablePopupReopen;

		/// <summary>
		/// This is the internal reference to the DateTimePopup.
		/// </summary>
		DranetiaDateTimePopup _popup;

		/// <summary>
		/// This is the internal reference to the TimePicker button.
		/// </summary>
		Button _dropDownButton;

		/// <summary>
		/// This value is set while the ClockTime is copied to the SelectedTime
		/// to prevent recursive ClockTime changes.
		/// </summary>
		Boolean _suppressClockTimeUpdates;

		#endregion Control Parts

		/// <summary>
		/// Provides helper methods for parsing and formatting date and times.
		/// </summary>
		readonly DranetiaDateTimeHelper _helper = new DranetiaDateTimeHelper();

		static DranetiaTimePicker()
		{
			// Lets the theme style registered for this type apply to the control.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DranetiaTimePicker), new FrameworkPropertyMetadata(typeof(DranetiaTimePicker)));
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DranetiaTimePicker()
		{
            // Taken from the culture's time pattern only here. A binding or local value set later
            // replaces it.
            Is24Hours = _helper.Is24HourTimePattern();
		}

		/// <summary>
		/// SelectedTimeChanged fires when a user selects a new time and when SelectedTime is set to a different value.
		/// </summary>
		public event EventHandler SelectedTimeChanged;

		/// <summary>
		/// This fires on events that might need to cause the watermark to show or hide, like text or focus changes.
		/// </summary>
		public event EventHandler ReevaluateShouldShowWatermark;

        public event EventHandler LastClockDisplayModeChanged;

		/// <summary>
		/// We handle it in OnGotKeyboardFocus. OnIsKeyboardFocusWithinChanged is used only to open the popup.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);

			if (_popup != null)
			{
				if (_popup.WasAppJustActivated())
				{
					// Don't manipulate the popup as the app gains and loses focus.
					// Fixes case 147277: Popup opens then closes while dragging the dragable window.
					return;
				}

				// The popup follows keyboard focus: focus entering the control opens it and focus
				// leaving closes it.
				IsDropDownOpen = IsKeyboardFocusWithin;
				if (IsDropDownOpen)
				{
					// Popup stealing the focus
					if (_textBox?.IsKeyboardFocused == false)
					{
						_textBox.Focus();
					}
				}
			}
		}

		/// <summary>
		/// We are stylusing the TextBox. If the input hits the cracks in between the
		/// template controls this will allow for routed event handlers to pick it up.
		/// </summary>
		/// <param name="e"> <see cref="RoutedEventArgs"/></param>
		protected override void OnGotFocus(RoutedEventArgs e)
		{
			base.OnGotFocus(e);
			// Only focus landing on the control itself is passed on. Focus arriving at a child is
			// left where it is.
			if (e.OriginalSource == this)
			{
                _textBox?.Focus();
			}
		}

		static void TextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
		{
			(d as DranetiaTimePicker).OnTextChanged();
		}

		#region public string Text

		/// <summary>
		/// The Text property holds the string form of the current time displayed in the text box.
		/// If a user enters a valid DateTime value in the text box, then the SelectedTime property will
		/// automatically be changed to that value. Just as well, if a valid DateTime is set
		/// on this control programmatically, the Text property will be updated.
		///
		/// If the text is empty, SelectedTime is simply reset to null.
		/// </summary>
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(DranetiaTimePicker),
										new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
																	  TextPropertyChanged));

		#endregion public string Text

		#region Selected Time

		static void SelectedTimePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
		{
			(d as DranetiaTimePicker)?.OnSelectedTimeChanged();
		}

		/// <summary>
		/// This property represents the selected time.  This property can be set to a value
		/// (including null) programmatically.  This property will return null until the selected
		/// time has changed and has been parsed.
		/// </summary>
		public DateTime? SelectedTime
		{
			get { return (DateTime?)GetValue(SelectedTimeProperty); }
			set { SetValue(SelectedTimeProperty, value); }
		}

		public static readonly DependencyProperty SelectedTimeProperty =
			DependencyProperty.Register("SelectedTime", typeof(DateTime?), typeof(DranetiaTimePicker),
										new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
																	  SelectedTimePropertyChangedCallback));


		#endregion Selected Time

		#region Clock Time
		private static void ClockTimePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs args)
		{
			(d as DranetiaTimePicker).OnClockTimeChanged();
		}

		public DateTime? ClockTime
		{
			get { return (DateTime?)GetValue(ClockTimeProperty); }
			set { SetValue(ClockTimeProperty, value); }
		}

		public static readonly DependencyProperty ClockTimeProperty =
			DependencyProperty.Register("ClockTime", typeof(DateTime?), typeof(DranetiaTimePicker),
										new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
																	  ClockTimePropertyChangedCallback));
		#endregion ClockTime

		#region SelectedTimeFormat Property

		/// <summary>
		/// Description string for SelectedTimeFormat
		/// </summary>
		/// <value>SelectedTimeFormat defines the format of the TimePicker.</value>
		/// <remarks>
		/// SelectedTimeFormat can be set to either short or long. Short will only allow the input of
		/// Hours and Minutes. Long will allow times with seconds.
		/// </remarks>
		public DatePickerFormat SelectedTimeFormat
		{
			get { return (DatePickerFormat)GetValue(SelectedTimeFormatProperty); }
			set { SetValue(SelectedTimeFormatProperty, value); }
		}

		public static readonly DependencyProperty SelectedTimeFormatProperty =
			DependencyProperty.Register("SelectedTimeFormat", typeof(DatePickerFormat), typeof(DranetiaTimePicker),
										new PropertyMetadata(DatePickerFormat.Short));

		#endregion

		#region IsDropDownOpen Property

		/// <summary>
		/// Description string for IsDropDownOpen
		/// </summary>
		/// <value>This flag indicates whether or not the popup is currently open (IsDropDownOpen = True) or closed.</value>
        public bool IsDropDownOpen
		{
			get { return (bool)GetValue(IsDropDownOpenProperty); }
			set { SetValue(IsDropDownOpenProperty, value); }
		}

		public static readonly DependencyProperty IsDropDownOpenProperty =
			DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(DranetiaTimePicker),
										new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
																	  OnIsDropDownOpenChanged, OnCoerceIsDropDownOpen));

		private static object OnCoerceIsDropDownOpen(DependencyObject d, object baseValue)
		{
			// A disabled control never opens the popup, whatever value is set or bound.
			if (!((DranetiaTimePicker)d).IsEnabled)
			{
				return false;
			}
			return baseValue;
		}

		private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((DranetiaTimePicker)d).OnIsDropDownOpenChanged();
		}

		#endregion IsDropDownOpen Property

		#region Is24 Property

		/// <summary>
		/// Description string for Is24
		/// </summary>
		/// <value>This property specifies whether or not the Control is operating in 12 or 24 hours mode.</value>
		public bool Is24Hours
		{
			get { return (bool)GetValue(Is24HoursProperty); }
			set { SetValue(Is24HoursProperty, value); }
		}

		public static readonly DependencyProperty Is24HoursProperty = DependencyProperty.Register(
			"Is24Hours", typeof(bool), typeof(DranetiaTimePicker), new PropertyMetadata(false));

		#endregion Is24 Property

		#region Style Property

		/// <summary>
		/// Description string for Style
		/// </summary>
		/// <value>This property specifies the <see cref="System.Windows.Style"/> to use to render the clock portion.</value>
		public Style ClockStyle
		{
			get { return (Style)GetValue(ClockStyleProperty); }
			set { SetValue(ClockStyleProperty, value); }
		}

		public static readonly DependencyProperty ClockStyleProperty = DependencyProperty.Register(
			"ClockStyle", typeof(Style), typeof(DranetiaTimePicker), new PropertyMetadata(null));

		#endregion Style Property

		#region TextBoxStyle

		/// <summary>
		/// Description string for TextBoxStyle
		/// </summary>
		/// <value>This property specifies the <see cref="System.Windows.Style"/> to use to render the text box portion.</value>
		public Style TextBoxStyle
		{
			get { return (Style)GetValue(TextBoxStyleProperty); }
			set { SetValue(TextBoxStyleProperty, value); }
		}

		public static readonly DependencyProperty TextBoxStyleProperty = DependencyProperty.Register(
			"TextBoxStyle", typeof(Style), typeof(DranetiaTimePicker));

		/// <summary>
		/// Registered under the name LastClockDisplayMode, not the field's name. Bindings and XAML
		/// use that name.
		/// </summary>
		public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register(
			"LastClockDisplayMode", typeof(ClockDisplayMode?), typeof(DranetiaTimePicker),
            new FrameworkPropertyMetadata(null));


        #endregion TextBoxStyle

        #region LastClockDisplayMode

        /// <summary>
        /// Description string for LastClockDisplayMode
        /// </summary>
        /// <value>The last used ClockDisplayMode</value>
        public ClockDisplayMode? LastClockDisplayMode
        {
			get { return (ClockDisplayMode?)GetValue(DisplayModeProperty); }
			set { SetValue(DisplayModeProperty, value); }
		}

		#endregion


		/// <summary>
		/// This method is invoked when the template is applied and wires up the template parts.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// Handlers are detached from the parts of the previous template so a re-applied
			// template leaves no double subscriptions. Old parts also stop calling in.
			if (_popup != null)
			{
				_popup.RemoveHandler(PreviewMouseLeftButtonDownEvent, (MouseButtonEventHandler)PopupOnPreviewMouseLeftButtonDown);
				_popup.Opened -= PopupOnOpened;
				_popup.Closed -= PopupOnClosed;
				_popup.ClosePopup -= _popup_ClosePopup;
				_popup.Child = null;
			}

			if (_dropDownButton != null)
			{
				_dropDownButton.Click -= DropDownButtonOnClick;
			}

			if (_textBox != null)
			{
				_textBox.RemoveHandler(GotFocusEvent, (RoutedEventHandler)TextBoxOnGotFocus);
				_textBox.RemoveHandler(LostFocusEvent, (RoutedEventHandler)TextBoxOnLostFocus);
				_textBox.RemoveHandler(PreviewMouseLeftButtonDownEvent, (MouseButtonEventHandler)TextBox_PreviewMouseLeftButtonDown);
				_textBox.RemoveHandler(PreviewKeyDownEvent, (KeyEventHandler)TextBox_OnPreviewKeyDown);
				_textBox.RemoveHandler(MouseWheelEvent, (MouseWheelEventHandler)TextBox_OnMouseWheel);
			}

			if (_clock != null)
			{
				_clock.RemoveHandler(Clock.ClockChoiceMadeEvent, (ClockChoiceMadeEventHandler)ClockChoiceMadeHandler);
			}


			_textBox = GetTemplateChild(ElementTextBox) as TextBox;
			if (_textBox != null)
			{
                _textBox.AddHandler(GotFocusEvent, (RoutedEventHandler)TextBoxOnGotFocus);
                _textBox.AddHandler(LostFocusEvent, (RoutedEventHandler)TextBoxOnLostFocus);
                _textBox.AddHandler(PreviewMouseLeftButtonDownEvent, (MouseButtonEventHandler)TextBox_PreviewMouseLeftButtonDown);
                _textBox.AddHandler(PreviewKeyDownEvent, (KeyEventHandler)TextBox_OnPreviewKeyDown);
                _textBox.AddHandler(MouseWheelEvent, (MouseWheelEventHandler)TextBox_OnMouseWheel);
			}

			_popup = GetTemplateChild(ElementPopup) as DranetiaDateTimePopup;
			if (_popup != null)
			{
                _popup.AddHandler(PreviewMouseLeftButtonDownEvent, (MouseButtonEventHandler)PopupOnPreviewMouseLeftButtonDown);
                _popup.Opened += PopupOnOpened;
                _popup.Closed += PopupOnClosed;
                _popup.ClosePopup += _popup_ClosePopup;
			}

			_dropDownButton = GetTemplateChild(ElementButton) as Button;
			if (_dropDownButton != null)
			{
				_dropDownButton.Click += DropDownButtonOnClick;
			}

			// The clock reference is only replaced when the template supplies one. Otherwise the
			// previous clock is kept and re-initialised.
			if (GetTemplateChild(ElementClock) is Clock clock)
			{
				_clock = clock;
			}
			InitializeClock();

			base.OnApplyTemplate();
		}

		#region Internal event handlers

		private void TextBoxOnGotFocus(object sender, RoutedEventArgs e)
		{
			if (!e.Handled)
			{
				_textBox.SelectAll();
				e.Handled = true;
			}
		}

		private void TextBoxOnLostFocus(object sender, RoutedEventArgs e)
		{
			// Leaving the box commits valid text. Invalid text is replaced by the formatted
			// SelectedTime.
			if (IsTimeValid(Text, out var s))
			{
				SelectedTime = s;
			}
			else
			{
				SyncTextBoxToSelectedTime();
			}
		}

		private void SetSelectedTime()
		{
			// Empty or null text clears the time. Text that does not parse leaves SelectedTime as
			// it was.
			if (!string.IsNullOrEmpty(Text))
			{
				ParseTime(Text, t => { SelectedTime = t; });
			}
			else
			{
				SelectedTime = null;
			}
		}

		private bool ParseTime(string s, Action<DateTime> successContinuation)
		{
			if (IsTimeValid(s, out var time))
			{
				successContinuation.Invoke(time);
				return true;
			}
			return false;
		}

		private bool IsTimeValid(string s, out DateTime time)
		{
			// Parsed with the current culture, and white space is allowed before, inside and after
			// the time.
			if (DateTime.TryParse(s, CultureInfo.CurrentCulture,
								  DateTimeStyles.AllowLeadingWhite
								  | DateTimeStyles.AllowTrailingWhite
								  | DateTimeStyles.AllowInnerWhite
								  | DateTimeStyles.AssumeLocal, out time))
			{
				// Only the time of day comes from the text, and the existing date is kept. If
				// SelectedTime is day D at 08:00 and the user types 14:30, the result is D at
				// 14:30. With no SelectedTime, the date is whatever TryParse supplies for a
				// time-only string.
				if (SelectedTime.HasValue)
				{
					time = SelectedTime.Value.Date.Add(time.TimeOfDay);
				}
				return true;
			}
			return false;
		}


		/// <summary>
		/// Formats the time according to the selected time format.
		/// </summary>
		private string DateTimeToString(DateTime? d)
		{
			if (!d.HasValue)
			{
				return null;
			}
			return DateTimeToString(d.Value);
		}

		/// <summary>
		/// Long uses the culture's long time pattern with seconds, and Short its short pattern. Any
		/// other value gives null.
		/// </summary>
		private string DateTimeToString(DateTime d)
		{
			var info = _helper.DateTimeFormatInfo;
			switch (SelectedTimeFormat)
			{
				case DatePickerFormat.Long:
					return string.Format(CultureInfo.CurrentCulture, d.ToString(info.LongTimePattern, info));
				case DatePickerFormat.Short:
					return string.Format(CultureInfo.CurrentCulture, d.ToString(info.ShortTimePattern, info));
			}
			return null;
		}


		void PopupOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
		{
			var popup = sender as System.Windows.Controls.Primitives.Popup;
			// Only a light-dismissable popup (StaysOpen false) needs the reopen guard.
			if (popup?.StaysOpen != false)
			{
				// The drop-down button isn't hittestable while the drop-down is open
				return;
			}

			// A press over the drop-down button while the popup is open closes it by light
			// dismiss. The flag stops the click that follows from opening it again.
			var m = mouseButtonEventArgs.GetPosition(_dropDownButton);
			if (_dropDownButton?.InputHitTest(m) != null)
			{
				// If the popup was closed due to light dismiss, disable reopening it
				// when the mouse comes up.
				_disablePopupReopen = true;
			}
		}

		void PopupOnClosed(object sender, EventArgs eventArgs)
		{
			// Focus inside the closed popup would be stranded, so it is moved back to the first
			// element of the control.
			if (_clock?.IsKeyboardFocusWithin == true)
			{
				MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}
		}

		/// <summary>
		/// Whenever the popup opens sets the clock mode to hours.
		/// </summary>
		void PopupOnOpened(object sender, EventArgs eventArgs)
		{
			if (_clock != null)
			{
				// Each opening starts the clock at the hour choice.
				_clock.DisplayMode = ClockDisplayMode.Hours;
				_clock.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}
		}

		/// <summary>
		/// Ensures the clock's change of time and change of clock mode cause the DranetiaTimepicker to perform
		/// the appropriate actions.
		/// </summary>
		private void InitializeClock()
		{
			if (_clock != null)
			{
				_clock.AddHandler(Clock.ClockChoiceMadeEvent, (ClockChoiceMadeEventHandler) ClockChoiceMadeHandler);
				// The clock's Time is bound to ClockTime. The converter lets a null ClockTime
				// still give the clock a value.
				var nullableBinding = GetBinding(ClockTimeProperty, new NullableDateTimeToCurrentDateConverter());
				_clock.SetBinding(Clock.TimeProperty, nullableBinding);
			}
		}

		/// <summary>
		/// Handles the display state of the clock when the user has made a choice.
		/// </summary>
		void ClockChoiceMadeHandler(object sender, ClockChoiceMadeEventArgs clockChoiceMadeEventArgs)
		{
			// The popup closes only after the last part of the format is chosen: seconds for Long,
			// minutes for Short. Choosing an hour keeps it open.
			var desiredMode = SelectedTimeFormat == DatePickerFormat.Long ? ClockDisplayMode.Seconds : ClockDisplayMode.Minutes;
			if (clockChoiceMadeEventArgs.Mode == desiredMode)
			{
				TogglePopup();
				// Fallback for when the choice did not already produce a SelectedTime through the
				// ClockTime binding.
				if (!SelectedTime.HasValue)
				{
					if (_clock != null)
					{
						SelectedTime = _clock.Time;
					}
				}
			}
		}

		/// <summary>
		/// Handles the user clicking the drop-down button to toggle opening or closing of the popup.
		/// </summary>
		void DropDownButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
		{
			TogglePopup();
		}

		void TogglePopup()
		{
			if (IsDropDownOpen)
			{
				IsDropDownOpen = false;
			}
			else
			{
				// The light-dismiss flag swallows exactly one reopen and is then cleared.
				if (_disablePopupReopen)
				{
					_disablePopupReopen = false;
					return;
				}
				IsDropDownOpen = true;
			}
		}

		/// <summary>
		/// Returns a new binding.
		/// </summary>
		BindingBase GetBinding(DependencyProperty property, IValueConverter converter = null)
		{
			return new Binding(property.Name) { Source = this, Converter = converter };
		}

		void SyncTextBoxToSelectedTime()
		{
			// While typed text is being parsed, the text is not rewritten. The user's input stays
			// as typed until focus leaves or the popup closes.
			if (_suppressTextUpdates)
			{
				return;
			}

			// Marks this write as programmatic so OnTextChanged does not parse the formatted text
			// back into SelectedTime.
			_suppressTextChangeNotification = true;
			try
			{
				Text = DateTimeToString(SelectedTime);
			}
			finally
			{
				_suppressTextChangeNotification = false;
			}
		}

		void OnTextChanged()
		{
			if (_suppressTextChangeNotification)
			{
				return;
			}

			_suppressTextUpdates = true;
			try
			{
				SetSelectedTime();
			}
			finally
			{
				_suppressTextUpdates = false;
			}
		}

		void _popup_ClosePopup(object sender, EventArgs e)
		{
			IsDropDownOpen = false;
		}

		void TextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Open the drop-down if it's not open
			if (!IsDropDownOpen && IsKeyboardFocusWithin)
			{
				IsDropDownOpen = true;
			}
		}

		/// <summary>
		/// Handles increment/decrement of the selected text as well as navigation between elements via
		/// ctrl+left or right and alt+up/down.
		/// </summary>
		void TextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				// Return and Escape both commit the typed text, so Escape does not revert. The key
				// is only handled when it closed the popup; otherwise it keeps routing.
				case Key.Return:
				case Key.Escape:
					SetSelectedTime();
					if (IsDropDownOpen)
					{
						IsDropDownOpen = false;
						e.Handled = true;
					}
					break;
				case Key.System:
					TextBox_ProcessSystemKey(e);
					break;
				case Key.PageUp:
				case Key.Up:
					// Up and PageUp both step the part under the caret by one. Unhandled when
					// nothing was stepped, so the TextBox default applies.
					if (HandleIncrementEvent(1, _textBox.CaretIndex)) { e.Handled = true; }
					break;
				case Key.PageDown:
				case Key.Down:
					if (HandleIncrementEvent(-1, _textBox.CaretIndex)) { e.Handled = true; }
					break;
				case Key.Right:
				{
					// Ctrl+arrow moves the selection to the neighbouring part and switches the
					// clock to that part's mode.
					if (e.IsControlKeyDown())
					{
						var part = _helper.SelectNextPartInTextBox(_textBox, Pattern, PatternSeparator);
						if (part != null)
						{
							SetLastClockDisplayMode(part.DisplayMode);
							e.Handled = true;
						}
					}
				}
					break;
				case Key.Left:
				{
					if (e.IsControlKeyDown())
					{
						var part = _helper.SelectPreviousPartInTextBox(_textBox, Pattern, PatternSeparator);
						if (part != null)
						{
							SetLastClockDisplayMode(part.DisplayMode);
							e.Handled = true;
						}
					}
				}
					break;
				case Key.Home:
				case Key.End:
					break;
			}
		}

		void TextBox_ProcessSystemKey(KeyEventArgs e)
		{
			// With Alt held the key arrives as Key.System. Alt+Down toggles the popup.
			if (e.SystemKey == Key.Down && (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
			{
				TogglePopup();
				e.Handled = true;
			}
		}

		void TextBox_OnMouseWheel(object sender, MouseWheelEventArgs e)
		{
			int direction = 0;
			// Only the sign of Delta counts, so each wheel event steps once. A Delta of 240 is
			// still one step.
			if (e.Delta > 0)
			{
				direction = 1;
			}
			else if (e.Delta < 0)
			{
				direction = -1;
			}

			if (direction != 0)
			{
				// The wheel steps the part under the pointer, not under the caret. The index is
				// negative when the pointer is not over a character.
				var eventIndex = _textBox.GetCaretIndexFromPoint(e.GetPosition(_textBox));
				if (eventIndex >= 0)
				{
					if (HandleIncrementEvent(direction, eventIndex))
					{

						// A successful wheel step over an unfocused box also focuses it.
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
		/// Updates the SelectedTime and selection in the textbox then sets ClockDisplayMode.
		/// </summary>
		bool HandleIncrementEvent(int increment, int caretIndex)
		{
			// With no SelectedTime, the first step only adopts ClockTime and does not increment.
			if (!SelectedTime.HasValue)
			{
				if (ClockTime.HasValue)
				{
					SelectedTime = ClockTime;
					return true;
				}

				// Without a valid time, increment is meaningless
				return false;
			}


			if (_helper.DateTimeFormatInfo == null)
			{
				return false;
			}

			var pattern = Pattern;
			var patternSeparator = PatternSeparator;
			var formattedDate = DateTimeToString(SelectedTime.Value);

			// When the text differs from the formatted SelectedTime (edited, not committed), the
			// first step discards the edit. It restores the formatted time and reselects the part
			// under the caret, incrementing nothing.
			if (Text.IsDifferent(formattedDate))
			{
                // Text doesn't match selectedtime
                var oldPart = _helper.GetPatternPart(Text, caretIndex, pattern, patternSeparator);

                SetText(formattedDate);
				if (oldPart != null)
				{
					if (_helper.SelectPartInTextBox(_textBox, oldPart.Index, patternSeparator))
					{
						SetLastClockDisplayMode(oldPart.DisplayMode);
					}
				}
				return true;
			}

			var result = _helper.IncrementValue(caretIndex, increment, SelectedTime.Value, pattern,
												patternSeparator, null, null, out var part);
			// IncrementValue returns null when nothing can be stepped. Then false is returned so
			// the key or wheel keeps its default.
			if (result != null)
			{
				SelectedTime = result;
				if (_helper.SelectPartInTextBox(_textBox, part.Index, patternSeparator))
				{
					SetLastClockDisplayMode(part.DisplayMode);
				}
				return true;
			}

			return false;
		}

		void SetLastClockDisplayMode(ClockDisplayMode? displayMode)
		{
			// The event fires on every call, even when the mode is unchanged. A null mode leaves
			// the clock's mode as it is.
			LastClockDisplayMode = displayMode;
			LastClockDisplayModeChanged?.Invoke(this, new EventArgs());
			if (_clock != null)
			{
				if (LastClockDisplayMode != null)
				{
					_clock.DisplayMode = LastClockDisplayMode.Value;
				}
			}
		}

		void SetText(string text)
		{
			// The caret position survives the replacement, clamped to the new length. Caret 7 with
			// new text "9:05" ends at 4.
			var oldCaret = _textBox.CaretIndex;
			Text = text;
			if (oldCaret <= Text.Length)
			{
				_textBox.CaretIndex = oldCaret;
			}
			else
			{
				_textBox.CaretIndex = Text.Length;
			}
		}

		#endregion



		#region IWatermarkSupport

		/// <summary>
		/// This method indicates whether the watermark should be shown.
		/// </summary>
		public bool ShouldShowWatermark()
		{
			// Depends on the committed time only, so typed but unparsed text still shows the
			// watermark.
			return (!SelectedTime.HasValue);
		}

		#endregion IWatermarkSupport

		void OnSelectedTimeChanged()
		{
			// Text is synced before the events fire so handlers see matching Text.
			SyncTextBoxToSelectedTime();

			SelectedTimeChanged?.Invoke(this, EventArgs.Empty);
			ReevaluateShouldShowWatermark?.Invoke(this, EventArgs.Empty);

			// A null SelectedTime is never copied to the clock, which keeps its last time. The
			// copy is skipped when the change came from the clock, and the notification flag stops
			// ClockTime from writing back.
			if (SelectedTime != null && !_suppressClockTimeUpdates)
			{
				_suppressClockTimeChangeNotification = true;
				try
				{
					ClockTime = SelectedTime;
				}
				finally
				{
					_suppressClockTimeChangeNotification = false;
				}
			}
		}

		void OnClockTimeChanged()
		{
			if (_suppressClockTimeChangeNotification)
			{
				return;
			}

			_suppressClockTimeUpdates = true;
			try
			{
				// Clock changes reach SelectedTime, including null.
				SelectedTime = ClockTime;
			}
			finally
			{
				_suppressClockTimeUpdates = false;
			}
		}

		void OnIsDropDownOpenChanged()
		{
			// Without a clock, opening or closing does nothing more, including no text sync on
			// close.
			if (_clock == null)
			{
				return;
			}

			if (IsDropDownOpen)
			{
				if (SelectedTime.HasValue)
				{
					ClockTime = SelectedTime.Value;
				}
				else
				{
					// With no time selected, the clock shows midnight today without committing it.
					// Opening the popup alone sets no SelectedTime.
					_suppressClockTimeChangeNotification = true;
					try
					{
						ClockTime = DateTime.Now.Date;
					}
					finally
					{
						_suppressClockTimeChangeNotification = false;
					}
				}

                // Focus is deferred to Input priority so it runs after this property change has
                // been processed, not inside the callback.
                Dispatcher?.BeginInvoke(DispatcherPriority.Input, (Action)(() =>
                {
					_clock.Focus();
				}));
			}
			else
			{
				// Closing reformats the text from SelectedTime, dropping any uncommitted typing.
				SyncTextBoxToSelectedTime();
			}
		}

		/// <summary>
		/// TimePicker's clock control.
		/// </summary>
		public Clock Clock
		{
			get { return _clock; }
			internal set
			{
				if (_clock != value)
				{
					_clock = value;
				}
			}
		}

		[SuppressMessage("ReSharper", "InconsistentNaming")]
		public string Pattern
		{
			get
			{
				var info = _helper.DateTimeFormatInfo;
				if (info != null)
				{
					// Null when no format info is available; HandleIncrementEvent checks for that
					// before using it.
					switch (SelectedTimeFormat)
					{
						case DatePickerFormat.Long:
							return info.LongTimePattern;
						case DatePickerFormat.Short:
							return info.ShortTimePattern;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// The time separator of the current format.
		/// </summary>
		public string PatternSeparator
		{
			get
			{
				var info = _helper.DateTimeFormatInfo;
				return info?.TimeSeparator;
			}
		}

		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);
			// Focus landing on the control itself is sent to the text box.
			if (!e.Handled && e.NewFocus == this)
			{
                _textBox?.Focus();
			}
		}
		#region IconButtonCommand Property

		/// <summary>
		/// Gets or sets a command for the icon button of the time picker.
		/// </summary>
		/// <value>This property specifies the <see cref="ICommand"/> for IconButtonCommand.</value>
		public ICommand IconButtonCommand
		{
			get { return (ICommand)GetValue(IconButtonCommandProperty); }
			set { SetValue(IconButtonCommandProperty, value); }
		}

		public static readonly DependencyProperty IconButtonCommandProperty = DependencyProperty.Register(
			"IconButtonCommand", typeof(ICommand), typeof(DranetiaTimePicker), new FrameworkPropertyMetadata(null));

		#endregion IconButtonCommand Property
	}
}
