/*
 * A WPF tab header that sizes itself from its header text and right-hand icon, and reports clicks
 * as bubbling routed events. After a template is applied, OnApplyTemplate looks up the named
 * parts. MeasureOverride then measures the text block and icon at unlimited width, adds
 * RightPadding and caps the sum at the offered width. That cap lets an enclosing panel measure a
 * tab once freely and then again at a smaller width to trim it. Clicking the close button raises
 * CloseTab, and pressing the left mouse button on the hit-test part raises TabClick; both carry
 * the DataContext.
 */
namespace Dranetia.Phoenix.Common.Components.CustomTabControl
{
    using Dranetia.Phoenix.Common.ViewModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// The three declared parts are looked up by name in OnApplyTemplate. The text block "Content"
    /// and the image "HeaderRightIcon" are looked up there too, although they are not declared
    /// here.
    /// </summary>
    [TemplatePart(Name = "PART_CloseTabButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_tabContentBorder", Type = typeof(Border))]
    [TemplatePart(Name = "PART_clickHitTestPanel", Type = typeof(UIElement))]
    public class CustomTabItem : TabItem, ICustomTabItem
    {
        #region Private Variables

        private Button _closeTabButton;
        private Border _tabContentBorder;
        private TextBlock _textBlock;
        private UIElement _hitTestPanel;
        private Image _headerRightIcon;

        #endregion // Private Variables

        #region Public Dependency Properties

        public static readonly DependencyProperty ShowCloseButtonProperty =
        DependencyProperty.Register(
            "ShowCloseButton",
            typeof(bool), typeof(CustomTabItem),
            new PropertyMetadata(true));

        public static readonly DependencyProperty ShowHeaderProperty =
            DependencyProperty.Register(
            "ShowHeader",
            typeof(bool), typeof(CustomTabItem),
            new PropertyMetadata(true));

        public static readonly DependencyProperty IsDropTargetProperty =
        DependencyProperty.Register(
            "IsDropTarget",
            typeof(bool), typeof(CustomTabItem),
            new PropertyMetadata(false));

        /// <summary>
        /// CustomTabPanel's arrange pass sets this through ICustomTabItem. It is true when the
        /// panel's capped measure came out narrower than the tab's natural width.
        /// </summary>
        public static readonly DependencyProperty IsTrimmedProperty =
        DependencyProperty.Register("IsTrimmed",
            typeof(bool), typeof(CustomTabItem),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// AffectsMeasure, so changing the text re-runs MeasureOverride and with it the width taken
        /// from the text block.
        /// </summary>
        public static readonly DependencyProperty HeaderTextProperty =
        DependencyProperty.Register(
            "HeaderText",
            typeof(string), typeof(CustomTabItem),
            new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Extra width that GetDesiredWidth adds after the text and icon widths. AffectsMeasure, so
        /// a change re-sizes the tab.
        /// </summary>
        public static readonly DependencyProperty RightPaddingProperty =
        DependencyProperty.Register(
            "RightPadding",
            typeof(double), typeof(CustomTabItem),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty HeaderRightIconSourceProperty =
            DependencyProperty.Register(
            "HeaderRightIconSource",
                typeof(ImageSource), typeof(CustomTabItem));

        /// <summary>
        /// Defaults to false and AffectsMeasure, so showing or hiding the icon re-measures the tab.
        /// The icon's width only counts when the HeaderRightIcon part is found.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderRightIconProperty =
            DependencyProperty.Register(
            "ShowHeaderRightIcon",
                typeof(bool), typeof(CustomTabItem),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));

        #endregion // Public Dependency Properties

        #region CLR Properties

        public bool ShowCloseButton
        {
            get { return (bool)GetValue(ShowCloseButtonProperty); }
            set { SetValue(ShowCloseButtonProperty, value); }
        }

        public bool ShowHeader
        {
            get { return (bool)GetValue(ShowHeaderProperty); }
            set { SetValue(ShowHeaderProperty, value); }
        }

        public bool IsDropTarget
        {
            get { return (bool)GetValue(IsDropTargetProperty); }
            set { SetValue(IsDropTargetProperty, value); }
        }

        public bool IsTrimmed
        {
            get { return (bool)GetValue(IsTrimmedProperty); }
            set { SetValue(IsTrimmedProperty, value); }
        }

        public string HeaderText
        {
            get { return (string)GetValue(HeaderTextProperty); }
            set { SetValue(HeaderTextProperty, value); }
        }

        public double RightPadding
        {
            get { return (double)GetValue(RightPaddingProperty); }
            set { SetValue(RightPaddingProperty, value); }
        }

        public ImageSource HeaderRightIconSource
        {
            get
            {
                return (ImageSource)GetValue(HeaderRightIconSourceProperty);
            }
            set
            {
                SetValue(HeaderRightIconSourceProperty, value);
            }

        }

        public bool ShowHeaderRightIcon
        {
            get { return (bool)GetValue(ShowHeaderRightIconProperty); }
            set { SetValue(ShowHeaderRightIconProperty, value); }
        }

        #endregion // CLR Properties

        #region Events

        public event RoutedEventHandler CloseTab
        {
            add { AddHandler(CloseTabEvent, value); }
            remove { RemoveHandler(CloseTabEvent, value); }
        }

        /// <summary>
        /// Bubble routing lets a handler on any ancestor receive the event from the tab that raised
        /// it.
        /// </summary>
        public static readonly RoutedEvent CloseTabEvent =
            EventManager.RegisterRoutedEvent(
                "CloseTab",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(CustomTabItem));

        public event RoutedEventHandler TabClick
        {
            add { AddHandler(TabClickEvent, value); }
            remove { RemoveHandler(TabClickEvent, value); }
        }

        /// <summary>
        /// Also bubbles, but it is raised on mouse button down rather than by a button click.
        /// </summary>
        public static readonly RoutedEvent TabClickEvent =
            EventManager.RegisterRoutedEvent(
                "TabClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(CustomTabItem));

        #endregion // Events

        #region Constructors

        static CustomTabItem()
        {
            // Points the default style key at this type, so the theme style keyed by CustomTabItem
            // supplies the template instead of the TabItem style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                 typeof(CustomTabItem),
                 new FrameworkPropertyMetadata(typeof(CustomTabItem)));
        }

        public CustomTabItem()
        {
            // Keeps the tab header itself out of the keyboard Tab sequence.
            IsTabStop = false;
        }

        #endregion // Constructors

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Unhooks the handler from the previous template's button, so a re-applied template
            // does not leave a second subscription that would raise CloseTab twice.
            if(_closeTabButton != null)
            {
                _closeTabButton.Click -= CloseTabButton_Click;
            }

            // GetTemplateChild gives null for a missing part, and as turns a part of another type
            // into null, so each field set below may be null.
            _closeTabButton = GetTemplateChild("PART_CloseTabButton") as Button;
            _tabContentBorder = GetTemplateChild("PART_tabContentBorder") as Border;
            _textBlock = GetTemplateChild("Content") as TextBlock;
            _hitTestPanel = GetTemplateChild("PART_clickHitTestPanel") as UIElement;
            // The template must supply PART_clickHitTestPanel, because this subscription is made
            // without a null check.
            _hitTestPanel.MouseLeftButtonDown += CustomTabItem_MouseLeftButtonDown;
            _headerRightIcon = GetTemplateChild("HeaderRightIcon") as Image;

            if(_closeTabButton != null)
            {
                _closeTabButton.Click += CloseTabButton_Click;
            }
        }

        #region Event Handlers

        private void CloseTabButton_Click(object sender, RoutedEventArgs e)
        {
            // The view model in the args is null when DataContext is not a CommonViewModelBase.
            // The last argument is null here, whereas TabClick passes the tab itself.
            CloseTabEventArgs args = new CloseTabEventArgs(CloseTabEvent, this, DataContext as CommonViewModelBase, null);
            RaiseEvent(args);
        }
        private void CustomTabItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Fires on button-down, not on release, and reuses CloseTabEventArgs with the TabClick
            // routed event.
            CloseTabEventArgs args = new CloseTabEventArgs(TabClickEvent, this, DataContext as CommonViewModelBase, this);
            RaiseEvent(args);
        }

        #endregion // Event Handlers

        /// <summary>
        /// Gets the offset of this tab.
        /// To be used in drag/drop placement.
        /// </summary>
        public double GetTabOffset()
        {
            // VisualOffset.X is the left position the parent panel gave this tab in its last
            // arrange, so it is relative to the panel and is only current after arrange.
            // CustomTabPanel.HitTestTabItem adds half of ActualWidth to it to find the tab's
            // midpoint.
            return VisualOffset.X;
        }

        //calculates the desired width of the control based on the contents and the content of the header
        private double GetDesiredWidth(Size constraint)
        {
            // The width is unlimited (double.MaxValue) so the text block and icon report their
            // natural, untrimmed widths, while the height keeps the constraint.
            var size = new Size(double.MaxValue, constraint.Height);
            if (_textBlock != null || _headerRightIcon != null)
            {
                _textBlock?.Measure(size);
                var textBlockWidth = _textBlock?.DesiredSize.Width ?? 0;

                _headerRightIcon?.Measure(size);
                var headerRightIconWidth = _headerRightIcon?.DesiredSize.Width ?? 0;

                // Example: text 150, icon 16 and RightPadding 10 give 176. A part that is missing
                // counts as 0.
                return textBlockWidth + headerRightIconWidth + RightPadding;
            }
            // When neither part was found, the tab simply asks for the whole offered width.
            return constraint.Width;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            double width = GetDesiredWidth(constraint);

            // Caps the natural width at what was offered. With 176 wanted and 120 offered,
            // base.MeasureOverride gets 120, so a panel that offers less gets a narrower, trimmed
            // tab.
            if (constraint.Width < width)
            {
                width = constraint.Width;
            }

            return base.MeasureOverride(new Size(width, constraint.Height));
        }

        /// <summary>
        /// These explicit interface members forward to the inherited FrameworkElement and TabItem
        /// members, so panel code can work through ICustomTabItem.
        /// </summary>
        double ICustomTabItem.ActualWidth => ActualWidth;

        object ICustomTabItem.DataContext => DataContext;

        bool ICustomTabItem.IsSelected { get => IsSelected; set => IsSelected = value; }
    }
}
