/*
 * Controls when IsHoverContentVisible turns on and off for content shown in a templated popup,
 * either after the pointer rests on the panel or, in click mode, after a left click. In hover
 * mode, entering the panel starts an open timer and leaving it starts a close timer; entering the
 * popup cancels a pending close and leaving it starts one again, so the pointer can move from
 * panel to popup without the content hiding. Only one timer is tracked as active, and starting one
 * stops the other. Timers are built from the delay properties on Loaded and dropped on Unloaded,
 * and every change of IsHoverContentVisible is re-raised as the HoverContentIsVisibleChanged
 * event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Command;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components
{

    /// <summary>
    /// Implements IDialogFrameArrowHelperSource so the arrow helper it owns can read the popup,
    /// dialog frame and placement target from the panel.
    /// </summary>
    public class HoverContentPanel : ContentControl, IDialogFrameArrowHelperSource
    {

        public static readonly DependencyProperty HoverContentProperty =
            DependencyProperty.Register("HoverContent", typeof(object), typeof(HoverContentPanel));

        /// <summary>
        /// Every change, whether from code, a binding or a timer tick, goes through
        /// IsHoverContentVisiblePropertyChanged, which raises HoverContentIsVisibleChanged.
        /// </summary>
        public static readonly DependencyProperty IsHoverContentVisibleProperty =
            DependencyProperty.Register("IsHoverContentVisible", typeof(bool), typeof(HoverContentPanel),
                new FrameworkPropertyMetadata(false, IsHoverContentVisiblePropertyChanged));

        public static readonly DependencyProperty HorizontalOffsetProperty =
            DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(double)));

        public static readonly DependencyProperty VerticalOffsetProperty =
            DependencyProperty.Register("VerticalOffset", typeof(double), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(double)));

        /// <summary>
        /// Delay in milliseconds before the open timer fires, default 250. It is read only in
        /// CreateTimers on Loaded, so a change after loading takes effect at the next Loaded; the
        /// hide delay below works the same way.
        /// </summary>
        public static readonly DependencyProperty ShowHoverContentDelayProperty =
            DependencyProperty.Register("ShowHoverContentDelay", typeof(long), typeof(HoverContentPanel), new FrameworkPropertyMetadata((long)250));

        public static readonly DependencyProperty HideHoverContentDelayProperty =
            DependencyProperty.Register("HideHoverContentDelay", typeof(long), typeof(HoverContentPanel), new FrameworkPropertyMetadata((long)250));

        public static readonly DependencyProperty PopupPlacementProperty =
            DependencyProperty.Register("PopupPlacement", typeof(PlacementMode), typeof(HoverContentPanel), new FrameworkPropertyMetadata(PlacementMode.Top));

        public static readonly DependencyProperty BackupPopupPlacementProperty =
            DependencyProperty.Register("BackupPopupPlacement", typeof(PlacementMode?), typeof(HoverContentPanel), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// When true, the hover timers are never started: a left click sets the content visible,
        /// and it is closed through ClosePopupCommand or when the panel becomes invisible.
        /// </summary>
        public static readonly DependencyProperty ClickModeProperty =
            DependencyProperty.Register("ClickMode", typeof(bool), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(bool)));

        public static readonly DependencyProperty PopupPaddingProperty =
            DependencyProperty.Register("PopupPadding", typeof(Thickness), typeof(HoverContentPanel), new FrameworkPropertyMetadata());

        public static readonly DependencyProperty BackupHorizontalOffsetProperty =
            DependencyProperty.Register("BackupHorizontalOffset", typeof(double), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(double)));

        public static readonly DependencyProperty BackupVerticalOffsetProperty =
            DependencyProperty.Register("BackupVerticalOffset", typeof(double), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(double)));

        public static readonly DependencyProperty ShowCloseButtonProperty =
            DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(bool)));

        public static readonly DependencyProperty ArrowHorizontalInsetProperty =
            DependencyProperty.Register("ArrowHorizontalInset", typeof(double?), typeof(HoverContentPanel), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ArrowVerticalInsetProperty =
            DependencyProperty.Register("ArrowVerticalInset", typeof(double?), typeof(HoverContentPanel), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ArrowOffsetHorizontalTweakProperty =
            DependencyProperty.Register("ArrowOffsetHorizontalTweak", typeof(double), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(double)));

        public static readonly DependencyProperty ArrowOffsetVerticalTweakProperty =
            DependencyProperty.Register("ArrowOffsetVerticalTweak", typeof(double), typeof(HoverContentPanel), new FrameworkPropertyMetadata(default(double)));

        /// <summary>
        /// Both timers are created together on Loaded and are null before that and after Unloaded.
        /// </summary>
        private DispatcherTimer _openPopupTimer;
        private DispatcherTimer _closePopupTimer;
        /// <summary>
        /// The timer last started and not yet stopped through StopTimer. It stays set after that
        /// timer ticks and disables itself, until StopTimer or the next StartTimer replaces it.
        /// </summary>
        private DispatcherTimer _activeTimer;

        private Popup _popup;
        private DialogFrame _dialogFrame;
        private Button _closeButton;

        /// <summary>
        /// Created in the constructor with this panel as its source and initialised only after the
        /// template parts are fetched.
        /// </summary>
        private readonly DialogFrameArrowHelper _arrowHelper;

        static HoverContentPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HoverContentPanel), new FrameworkPropertyMetadata(typeof(HoverContentPanel)));
        }

        public RelayCommand ClosePopupCommand { get; private set; }

        public event EventHandler<EventArgs> HoverContentIsVisibleChanged;

        private void ExecuteClosePopupCommand()
        {
            if (ClickMode)
            {
                IsHoverContentVisible = false;
            }
            else
            {
                // In hover mode the active timer is stopped first; otherwise a pending open tick
                // could set the flag back to true right after this close.
                StopTimer(_activeTimer);
                IsHoverContentVisible = false;
            }
        }

        public HoverContentPanel()
        {
            _arrowHelper = new DialogFrameArrowHelper(this);
            // Bound to the template's close button in OnApplyTemplate.
            ClosePopupCommand = new RelayCommand(ExecuteClosePopupCommand);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // OnInitialized runs once per instance, so these subscriptions are not duplicated when
            // the panel is unloaded and loaded again.
            Loaded += HoverContentPanel_Loaded;
            Unloaded += HoverContentPanel_Unloaded;
            MouseEnter += HoverContentPanel_MouseEnter;
            MouseLeave += HoverContentPanel_MouseLeave;
            MouseLeftButtonDown += HoverContentPanel_MouseLeftButtonDown;
            MouseLeftButtonUp += HoverContentPanel_MouseLeftButtonUp;
            IsVisibleChanged += HoverContentPanel_IsVisibleChanged;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // PART_popup is dereferenced straight away, so the template must supply a Popup with
            // that name.
            _popup = GetTemplateChild("PART_popup") as Popup;
            _popup.MouseEnter += Popup_MouseEnter;
            _popup.MouseLeave += Popup_MouseLeave;

            _dialogFrame = GetTemplateChild("PART_DialogFrame") as DialogFrame;

            // The close button is optional; when present, it is wired to ClosePopupCommand.
            _closeButton = GetTemplateChild("PART_CloseButton") as Button;
            if (_closeButton != null)
            {
                _closeButton.Command = ClosePopupCommand;
            }

            // Called after the part fields are set, so the Popup and DialogFrame properties
            // exposed to the helper are already populated.
            _arrowHelper.Initialize();
        }

        protected virtual void HoverContentPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing first stops and drops the timers from any earlier load, so a repeated
            // Loaded does not leave an old timer running beside the new pair.
            ClearTimers();
            CreateTimers();
        }

        private void HoverContentPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            ClearTimers();
        }

        private void HoverContentPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hides the content when the panel itself stops being visible, for example when a
            // parent collapses, so the flag does not stay true for a hidden panel.
            if (!IsVisible && IsHoverContentVisible)
            {
                IsHoverContentVisible = false;
            }
        }

        public FrameworkElement PopupChild
        {
            // Null until the template is applied, or when the popup's child is not a
            // FrameworkElement.
            get { return _popup != null ? (_popup.Child as FrameworkElement) : null; }
        }

        private void HoverContentPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ClickMode)
            {
                e.Handled = true; //try to handle the event ourselves so the value doesn't bubble up
            }
        }

        private void HoverContentPanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opening happens on release. Repeated clicks just set the flag to true again, which
            // does not toggle it closed, because setting the same value raises no change.
            if (ClickMode)
            {
                IsHoverContentVisible = true; //show the content
                e.Handled = true;
            }
        }

        private void CreateTimers()
        {
            // For example, a ShowHoverContentDelay of 250 becomes a 250 ms interval; the open
            // timer's tick sets the flag to true and the close timer's tick sets it to false.
            _openPopupTimer = CreateTimer(true, TimeSpan.FromMilliseconds(ShowHoverContentDelay));
            _closePopupTimer = CreateTimer(false, TimeSpan.FromMilliseconds(HideHoverContentDelay));
        }

        private DispatcherTimer CreateTimer(bool isHoverContentVisibleValue, TimeSpan delaySpan)
        {
            // Each tick disables its timer first, so it fires once per StartTimer rather than
            // repeating every interval.
            var timer = new DispatcherTimer(DispatcherPriority.Render) { Interval = delaySpan };

            timer.Tick += (s, e) =>
            {
                (s as DispatcherTimer).IsEnabled = false;
                // A close is skipped while the pointer is over the popup child, as judged by the
                // extension method. The timer stays disabled, so the content remains until a later
                // leave starts the close timer again.
                if (!isHoverContentVisibleValue && PopupChild.IsMouseOver_PointToScreenMethod())
                {
                    return;
                }
                IsHoverContentVisible = isHoverContentVisibleValue;
            };

            // Timers are built stopped; only StartTimer enables them.
            timer.IsEnabled = false;

            return timer;
        }

        private void ClearTimers()
        {
            if (_openPopupTimer != null)
            {
                // StopTimer acts only on the active timer. An inactive one has already been
                // disabled by its own tick or by StartTimer, so nulling the field is enough.
                StopTimer(_openPopupTimer);

                _openPopupTimer = null;
            }

            if (_closePopupTimer != null)
            {
                StopTimer(_closePopupTimer);

                _closePopupTimer = null;
            }
        }

        private void StartTimer(DispatcherTimer timer)
        {
            // A null timer, before Loaded or after Unloaded, is ignored and leaves the current
            // active timer untouched.
            if (timer == null) { return; }

            if (_activeTimer != null)
            {
                // Stopping the previous timer lets a quick enter-then-leave cancel a pending open.
                // For example, leaving 100 ms into a 250 ms show delay stops the open timer and
                // starts the close one, so the content never appears.
                _activeTimer.Stop();
            }

            // Because the active timer was stopped first, calling this again for the same timer
            // restarts its full interval, as when the pointer leaves the popup while a close is
            // already pending.
            timer.IsEnabled = true;
            _activeTimer = timer;
        }

        private void StopTimer(DispatcherTimer timer)
        {
            // Only the timer currently tracked as active is stopped; passing the other timer does
            // nothing, so Popup_MouseEnter cannot cancel a pending open.
            if (_activeTimer != null && _activeTimer == timer)
            {
                _activeTimer.Stop();
                _activeTimer = null;
            }
        }

        protected virtual void HoverContentPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!ClickMode)
            {
                // Starting the open timer also stops a pending close, so re-entering the panel
                // before the hide delay elapses keeps the content shown.
                StartTimer(_openPopupTimer);
            }
        }

        private void HoverContentPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!ClickMode)
            {
                StartTimer(_closePopupTimer);
            }
        }

        private void Popup_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!ClickMode)
            {
                // Cancels the close timer started when the pointer crossed from the panel into the
                // popup, if the hide delay has not yet elapsed.
                StopTimer(_closePopupTimer);
            }
        }

        private void Popup_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!ClickMode && _closePopupTimer != null)
            {
                StartTimer(_closePopupTimer);
            }
        }

        private void IsHoverContentVisibleChanged()
        {
            // Raised with empty EventArgs; handlers read IsHoverContentVisible for the new value.
            HoverContentIsVisibleChanged?.Invoke(this, new EventArgs());
        }

        public Popup Popup
        {
            get { return _popup; }
        }

        public DialogFrame DialogFrame
        {
            get { return _dialogFrame; }
        }

        public bool CenterPopupOnArrow
        {
            // Always true for this panel and exposed to the arrow helper through the interface.
            get { return true; }
        }

        FrameworkElement IDialogFrameArrowHelperSource.PopupPlacementTarget
        {
            // Returns the panel itself as the placement target.
            get { return this; }
        }

        #region Properties

        public object HoverContent
        {
            get { return GetValue(HoverContentProperty); }
            set { SetValue(HoverContentProperty, value); }
        }

        private static void IsHoverContentVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Static callback shared by all instances; the cast picks out the instance whose value
            // changed.
            var hoverContentPanel = d as HoverContentPanel;
            if (hoverContentPanel != null)
            {
                hoverContentPanel.IsHoverContentVisibleChanged();
            }
        }

        public bool IsHoverContentVisible
        {
            get { return (bool)GetValue(IsHoverContentVisibleProperty); }
            set { SetValue(IsHoverContentVisibleProperty, value); }
        }

        public double HorizontalOffset
        {
            get { return (double)GetValue(HorizontalOffsetProperty); }
            set { SetValue(HorizontalOffsetProperty, value); }
        }

        public double VerticalOffset
        {
            get { return (double)GetValue(VerticalOffsetProperty); }
            set { SetValue(VerticalOffsetProperty, value); }
        }

        public long ShowHoverContentDelay
        {
            get { return (long)GetValue(ShowHoverContentDelayProperty); }
            set { SetValue(ShowHoverContentDelayProperty, value); }
        }

        public long HideHoverContentDelay
        {
            get { return (long)GetValue(HideHoverContentDelayProperty); }
            set { SetValue(HideHoverContentDelayProperty, value); }
        }

        public PlacementMode PopupPlacement
        {
            get { return (PlacementMode)GetValue(PopupPlacementProperty); }
            set { SetValue(PopupPlacementProperty, value); }
        }

        public PlacementMode? BackupPopupPlacement
        {
            get { return (PlacementMode?)GetValue(BackupPopupPlacementProperty); }
            set { SetValue(BackupPopupPlacementProperty, value); }
        }

        public bool ClickMode
        {
            get { return (bool)GetValue(ClickModeProperty); }
            set { SetValue(ClickModeProperty, value); }
        }

        public Thickness PopupPadding
        {
            get { return (Thickness)GetValue(PopupPaddingProperty); }
            set { SetValue(PopupPaddingProperty, value); }
        }

        public double BackupHorizontalOffset
        {
            get { return (double)GetValue(BackupHorizontalOffsetProperty); }
            set { SetValue(BackupHorizontalOffsetProperty, value); }
        }

        public double BackupVerticalOffset
        {
            get { return (double)GetValue(BackupVerticalOffsetProperty); }
            set { SetValue(BackupVerticalOffsetProperty, value); }
        }

        public bool ShowCloseButton
        {
            get { return (bool)GetValue(ShowCloseButtonProperty); }
            set { SetValue(ShowCloseButtonProperty, value); }
        }

        public double? ArrowHorizontalInset
        {
            get { return (double?)GetValue(ArrowHorizontalInsetProperty); }
            set { SetValue(ArrowHorizontalInsetProperty, value); }
        }

        public double? ArrowVerticalInset
        {
            get { return (double?)GetValue(ArrowVerticalInsetProperty); }
            set { SetValue(ArrowVerticalInsetProperty, value); }
        }

        public double ArrowOffsetHorizontalTweak
        {
            get { return (double)GetValue(ArrowOffsetHorizontalTweakProperty); }
            set { SetValue(ArrowOffsetHorizontalTweakProperty, value); }
        }

        public double ArrowOffsetVerticalTweak
        {
            get { return (double)GetValue(ArrowOffsetVerticalTweakProperty); }
            set { SetValue(ArrowOffsetVerticalTweakProperty, value); }
        }

        #endregion

    }
}
