// Stand-in for the Clock control of the MaterialDesignThemes package (not served). It holds the
// time, the unit being chosen (DisplayMode) and AM/PM; a click on an hour or minute readout picks
// the unit, and a click elsewhere on the clock confirms the shown unit (ClockChoiceMadeEvent).
// The look comes from the template that the using library gives it.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MaterialDesignThemes.Wpf
{
    [TemplatePart(Name = HoursReadOutPartName, Type = typeof(TextBlock))]
    [TemplatePart(Name = MinutesReadOutPartName, Type = typeof(TextBlock))]
    public class Clock : Control
    {
        public const string HoursReadOutPartName = "PART_HoursReadOut";
        public const string MinutesReadOutPartName = "PART_MinutesReadOut";

        /// <summary>
        /// Time is a nullable DateTime in this stub, and a null Time leaves IsPostMeridiem
        /// unchanged; the package's Clock holds a plain DateTime, which is why a converter that
        /// turns null into today's date is placed in front of it.
        /// </summary>
        public static readonly DependencyProperty TimeProperty = DependencyProperty.Register(
            nameof(Time), typeof(DateTime?), typeof(Clock),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTimeChanged));

        public static readonly DependencyProperty IsPostMeridiemProperty = DependencyProperty.Register(
            nameof(IsPostMeridiem), typeof(bool), typeof(Clock), new PropertyMetadata(false, OnIsPostMeridiemChanged));

        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register(
            nameof(DisplayMode), typeof(ClockDisplayMode), typeof(Clock),
            new FrameworkPropertyMetadata(ClockDisplayMode.Hours, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly RoutedEvent ClockChoiceMadeEvent = EventManager.RegisterRoutedEvent(
            "ClockChoiceMade", RoutingStrategy.Bubble, typeof(ClockChoiceMadeEventHandler), typeof(Clock));

        protected TextBlock _hourReadOutPartName;
        protected TextBlock _minuteReadOutPartName;
        protected TextBlock _secondsReadOutPartName;

        public DateTime? Time
        {
            get { return (DateTime?)GetValue(TimeProperty); }
            set { SetValue(TimeProperty, value); }
        }

        public bool IsPostMeridiem
        {
            get { return (bool)GetValue(IsPostMeridiemProperty); }
            set { SetValue(IsPostMeridiemProperty, value); }
        }

        public ClockDisplayMode DisplayMode
        {
            get { return (ClockDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            if (_hourReadOutPartName != null)
                _hourReadOutPartName.PreviewMouseLeftButtonDown -= HourReadOutOnPreviewMouseLeftButtonDown;
            if (_minuteReadOutPartName != null)
                _minuteReadOutPartName.PreviewMouseLeftButtonDown -= MinuteReadOutOnPreviewMouseLeftButtonDown;

            base.OnApplyTemplate();
            _hourReadOutPartName = GetTemplateChild(HoursReadOutPartName) as TextBlock;
            _minuteReadOutPartName = GetTemplateChild(MinutesReadOutPartName) as TextBlock;

            if (_hourReadOutPartName != null)
                _hourReadOutPartName.PreviewMouseLeftButtonDown += HourReadOutOnPreviewMouseLeftButtonDown;
            if (_minuteReadOutPartName != null)
                _minuteReadOutPartName.PreviewMouseLeftButtonDown += MinuteReadOutOnPreviewMouseLeftButtonDown;
        }

        /// <summary>
        /// In this stub, a left press anywhere on the clock that is not on a TextBlock raises
        /// ClockChoiceMade for the unit being shown. The package's Clock raises this event when a
        /// drag over its hour or minute buttons ends.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // A press on a readout only picks the unit.
            if (!(e.OriginalSource is TextBlock))
                RaiseEvent(new ClockChoiceMadeEventArgs(ClockChoiceMadeEvent, DisplayMode));
        }

        private void HourReadOutOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SetCurrentValue(DisplayModeProperty, ClockDisplayMode.Hours);
        }

        private void MinuteReadOutOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SetCurrentValue(DisplayModeProperty, ClockDisplayMode.Minutes);
        }

        private static void OnTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var time = (DateTime?)e.NewValue;
            if (time.HasValue)
                d.SetCurrentValue(IsPostMeridiemProperty, time.Value.Hour >= 12);
        }

        private static void OnIsPostMeridiemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var clock = (Clock)d;
            var time = clock.Time;
            if (!time.HasValue)
                return;
            if ((bool)e.NewValue && time.Value.Hour < 12)
                clock.SetCurrentValue(TimeProperty, time.Value.AddHours(12));
            else if (!(bool)e.NewValue && time.Value.Hour >= 12)
                clock.SetCurrentValue(TimeProperty, time.Value.AddHours(-12));
        }
    }

    public class ClockChoiceMadeEventArgs : RoutedEventArgs
    {
        public ClockChoiceMadeEventArgs(RoutedEvent routedEvent, ClockDisplayMode displayMode) : base(routedEvent)
        {
            Mode = displayMode;
        }

        public ClockDisplayMode Mode { get; }
    }
}
