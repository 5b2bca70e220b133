/*
 * Shows a popup where the user picks a date and time within bounds, then reports the picked moment
 * so playback can jump there. UpdateDateRanges computes the bounds from Range, or from 1 Jan 2000
 * to the current time when Range is null. It pushes them into dateTimePanel and pulls the Model's
 * Timestamp inside them. That refresh runs on load, on Model change, on becoming visible, and
 * every 2 seconds while visible. Go (or Enter) first raises CloseJumpToPopup, then raises
 * GotoPosition with the Timestamp capped at the panel's maximum and converted to UTC. Escape and
 * the close button only raise CloseJumpToPopup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Playback
{
    /// <summary>
    /// Interaction logic for JumpToPopupView.xaml
    /// </summary>
    public partial class JumpToPopupView : UserControl
    {
        #region depedency property

        // span
        public DateTimeRange? Range
        {
            get { return (DateTimeRange?)GetValue(RangeProperty); }
            set { SetValue(RangeProperty, value); }
        }

        /// <summary>
        /// Defaults to null, which makes UpdateDateRanges use the 2000-to-now fallback. It has no
        /// change callback, so a new Range is applied only at the next refresh (load, Model change,
        /// visibility or timer tick).
        /// </summary>
        public static readonly DependencyProperty RangeProperty =
            DependencyProperty.Register("Range", typeof(DateTimeRange?),
            typeof(JumpToPopupView), new FrameworkPropertyMetadata(null, null));

        // viewModel
        public JumpToPopupViewModel Model
        {
            get { return (JumpToPopupViewModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>
        /// Setting Model runs OnModelChanged, which re-clamps the new model's Timestamp and shows
        /// it in the panel.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(JumpToPopupViewModel),
                typeof(JumpToPopupView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnModelChanged));

        private readonly DispatcherTimer _dateRangeUpdateTimer;

        private readonly ViewOverCellHelper _viewOverCellHelper;

        #endregion depedency property

        #region fields

        /// <summary>
        /// Local-time bounds from the last UpdateDateRanges run. They stay null until that first
        /// run, and DisplayCurrentDateTime skips clamping while they are null.
        /// </summary>
        private DateTime? _minimum;
        private DateTime? _maximum;

        #endregion fields

        #region events

        public event EventHandler<DateTimeEventArgs> GotoPosition;
        public event EventHandler CloseJumpToPopup;

        #endregion events

        #region constructor

        public JumpToPopupView()
        {
            InitializeComponent();

            Loaded += JumpToPopupView_Loaded;
            Unloaded += JumpToPopupView_Unloaded;

            // Started and stopped only by the visibility handler. With no Range, each tick moves
            // the upper bound forward to the current time.
            _dateRangeUpdateTimer = new DispatcherTimer();
            _dateRangeUpdateTimer.Interval = TimeSpan.FromSeconds(2.0);
            _dateRangeUpdateTimer.Tick += (s, e) => UpdateDateRanges();

            // Model has no value yet unless XAML set one, so this fills the bounds and shows the
            // current time.
            DisplayCurrentDateTime();
            _viewOverCellHelper = new ViewOverCellHelper(this);
        }

        #endregion constructor

        #region event handlers

        private void JumpToPopupView_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateDateRanges();

            dateTimePanel.DisplayDate = this.Model?.Timestamp;

            // Subscribed here and removed in Unloaded. The timer is not started on load; it starts
            // only when IsVisible next turns true.
            this.IsVisibleChanged += JumpToPopupView_IsVisibleChanged;
            FocusOnTimeSelector();

            _viewOverCellHelper.Setup();
        }

        private void JumpToPopupView_Unloaded(object sender, RoutedEventArgs e)
        {
            this.IsVisibleChanged -= JumpToPopupView_IsVisibleChanged;
            _dateRangeUpdateTimer.Stop();

            _viewOverCellHelper.Cleanup();
        }

        private void JumpToPopupView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(this.IsVisible)
            {
                UpdateDateRanges();
                FocusOnTimeSelector();
                _dateRangeUpdateTimer.Start();
            }
            else
            {
                _dateRangeUpdateTimer.Stop();
            }
        }

        /// <summary>
        /// Marking the key handled stops it routing further. Enter takes the same path as clicking
        /// Go.
        /// </summary>
        private void CheckForEnterOrEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                GoButton_Click(this, e);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CloseParentPopup();
            }
        }

        private void CurrentTimeButton_Click(object sender, RoutedEventArgs e)
        {
            DisplayCurrentDateTime();
        }

        private void GoButton_Click(object sender, RoutedEventArgs e)
        {
            var jumpToPopupVM = this.Model;
            // The popup closes even when there is no model, so Go or Enter always dismisses it.
            CloseParentPopup();

            if (jumpToPopupVM == null)
            {
                return;
            }

            var dateTime = jumpToPopupVM.Timestamp;
            // Only the upper bound is checked here. Example: maximum 10:00:05 and Timestamp
            // 10:00:07 sends 10:00:05.
            if(dateTimePanel.Maximum.HasValue)
            {
                if (dateTime > dateTimePanel.Maximum.Value)
                {
                    dateTime = dateTimePanel.Maximum.Value;
                }
            }
            // Timestamp is kept in local time in this view, so it is converted before being handed
            // on.
            GotoPosition?.Invoke(this, new DateTimeEventArgs(dateTime.ToUniversalTime()));
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            CloseParentPopup();
        }

        #endregion event handlers

        #region methods

        private void CloseParentPopup()
        {
            CloseJumpToPopup?.Invoke(this, new EventArgs());
        }

        private void UpdateDateRanges()
        {
            if (this.Range != null)
            {
                _minimum = this.Range.Value.Start.ToLocalTime();
                _maximum = this.Range.Value.End.ToLocalTime();
            }
            else
            {
                // Fallback bounds used when no Range is set.
                _minimum = new DateTime(2000, 1, 1);
                _maximum = DateTime.Now;
            }
            dateTimePanel.Minimum = this._minimum;
            dateTimePanel.Maximum = this._maximum;
            var model = this.Model;
            if (model != null)
            {
                //ensure the timestamp is still a valid range
                if (model.Timestamp < this._minimum.Value)
                {
                    // Both bounds were assigned just above, so .Value cannot fail. Example: bounds
                    // 2000-01-01 to now with a Timestamp of 1999-12-31 gives 2000-01-01, while a
                    // future Timestamp is pulled back to now below.
                    model.Timestamp = this._minimum.Value;
                }
                else if (model.Timestamp > this._maximum.Value)
                {
                    model.Timestamp = this._maximum.Value;
                }
            }
        }

        private void DisplayCurrentDateTime()
        {
            var model = this.Model;
            var now = DateTime.Now;
            // Clamps against the previous bounds. UpdateDateRanges below then recomputes the
            // bounds and clamps the model again.
            if (this._minimum != null && now < this._minimum.Value)
            {
                now = this._minimum.Value;
            }
            else if (this._maximum != null && now > this._maximum.Value)
            {
                now = this._maximum.Value;
            }
            if (model != null)
            {
                model.Timestamp = now;
            }
            UpdateDateRanges();
            // Falls back to the clamped current time when there is no model.
            dateTimePanel.DisplayDate = model?.Timestamp ?? now;
        }

        private void FocusOnTimeSelector()
        {
            dateTimePanel.FocusTime();
        }

        /// <summary>
        /// Static Event Handler to trap Model properties having changed
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnModelChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if(obj is JumpToPopupView jumpPopUpView)
            {
                var jumpToPopupVM = jumpPopUpView.Model;
                if (jumpToPopupVM != null)
                {
                    Log.Debug($"{jumpToPopupVM.Timestamp}");

                    // A null new Model leaves the panel and bounds as they were.
                    jumpPopUpView.UpdateDateRanges();
                    jumpPopUpView.dateTimePanel.DisplayDate = jumpToPopupVM.Timestamp;
                }
            }
        }

        #endregion methods

        #region event handlers

        private void CurrentTimeButton_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var jumpToPopupVM = this.Model;
            if (jumpToPopupVM != null)
            {
                // IsKeyboardFocused is a bool property, so NewValue can be cast directly.
                jumpToPopupVM.IsCurrentTimeButtonKeyboardFocused = (bool)e.NewValue;
            }
        }

        private void GoButton_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var jumpToPopupVM = this.Model;
            if (jumpToPopupVM != null)
            {
                jumpToPopupVM.IsGoButtonKeyboardFocused = (bool)e.NewValue;
            }
        }

        #endregion event handlers
    }
}
