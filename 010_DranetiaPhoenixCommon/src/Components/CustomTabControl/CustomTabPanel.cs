/*
 * Lays out tab headers in one overlapping row that fits the available width, hiding tabs that do
 * not fit and narrowing tabs that are too wide. MeasureOverride works out a per-tab width cap and
 * calls MeasureTabs. MeasureTabs measures each tab with MeasureTab, decides visibility from a
 * start index with HandleTabVisibility, and shifts the start index until the selected tab fits.
 * The hidden and trimmed lists it stores in fields are then used by ArrangeOverride, which places
 * the visible tabs left to right and passes AllTabs, HiddenTabs and SelectedTab to a delayer. Tab
 * containers are resolved through the ICustomTabControl ancestor found in OnVisualParentChanged,
 * so that ancestor must be found before measuring.
 */
namespace Dranetia.Phoenix.Common.Components.CustomTabControl
{
    using GalaSoft.MvvmLight.Command;
    using Dranetia.Phoenix.Common.Extensions;
    using Dranetia.Phoenix.Common.Logging;
    using Dranetia.Phoenix.Common.Threading;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    [ToolboxItem(false)]
    public class CustomTabPanel : Panel
    {
        #region Constants

        /// <summary>
        /// Height used when the panel is measured with infinite height.
        /// </summary>
        private const int DEFAULT_MEASURE_HEIGHT = 25;
        private const int DEFAULT_MINTAB_WIDTH = 80;
        /// <summary>
        /// The int.MaxValue default leaves tab width effectively uncapped.
        /// </summary>
        private const int DEFAULT_MAXTAB_WIDTH = int.MaxValue;
        /// <summary>
        /// Amount by which each visible tab overlaps the one before it. It is subtracted both when
        /// measuring and when arranging.
        /// </summary>
        private const int DEFAULT_TAB_OVERLAP = 9;

        #endregion // Constants

        #region Fields

        private ICustomTabControl _parentTabControl;

        /// <summary>
        /// Results of the last MeasureTabs pass, read by ArrangeOverride, so arrange depends on a
        /// measure having run first.
        /// </summary>
        private List<TabItem> _measureHiddenTabs;
        private List<TabItem> _measureTrimmedTabs;
        /// <summary>
        /// Index of the first child considered for display in the last measure. It is kept between
        /// passes so the row starts from the same tab, and it is used to end the retry in
        /// MeasureTabs.
        /// </summary>
        private int _measureStartIndex;
        private TabItem _measureSelectedTab;
        /// <summary>
        /// Property updates from ArrangeOverride go through this delayer, built with a 100 ms span,
        /// instead of being set during the arrange pass.
        /// </summary>
        readonly ActionDelayer _updatePropertiesDelayer = new ActionDelayer(TimeSpan.FromMilliseconds(100), false, true);

        #endregion // Fields

        #region Dependency Properties

        public static readonly DependencyProperty AllTabsProperty =
        DependencyProperty.Register("AllTabs", typeof(List<TabItem>), typeof(CustomTabPanel),
            new PropertyMetadata(null));

        public static readonly DependencyProperty HiddenTabsProperty =
            DependencyProperty.Register("HiddenTabs", typeof(List<TabItem>), typeof(CustomTabPanel),
            new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedTabProperty =
        DependencyProperty.Register("SelectedTab", typeof(TabItem), typeof(CustomTabPanel),
            new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty MinTabWidthProperty =
        DependencyProperty.Register("MinTabWidth", typeof(int), typeof(CustomTabPanel),
            new FrameworkPropertyMetadata(DEFAULT_MINTAB_WIDTH, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty MaxTabWidthProperty =
        DependencyProperty.Register("MaxTabWidth", typeof(int), typeof(CustomTabPanel),
            new FrameworkPropertyMetadata(DEFAULT_MAXTAB_WIDTH, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty TabOverlapProperty =
        DependencyProperty.Register("TabOverlap", typeof(int), typeof(CustomTabPanel),
            new FrameworkPropertyMetadata(DEFAULT_TAB_OVERLAP, FrameworkPropertyMetadataOptions.AffectsMeasure));

        #endregion // Dependency Properties

        #region CLR Properties

        public List<TabItem> AllTabs
        {
            get { return (List<TabItem>)GetValue(AllTabsProperty); }
            private set
            {
                // Writes only when the IsDifferent extension reports a change; otherwise the
                // property is left as it is.
                if (AllTabs.IsDifferent(value))
                {
                    SetValue(AllTabsProperty, value);
                }
            }
        }

        public List<TabItem> HiddenTabs
        {
            get { return (List<TabItem>)GetValue(HiddenTabsProperty); }
            private set
            {
                if (HiddenTabs.IsDifferent(value))
                {
                    SetValue(HiddenTabsProperty, value);
                }
            }
        }

        public TabItem SelectedTab
        {
            get { return (TabItem)GetValue(SelectedTabProperty); }
            private set
            {
                var oldSelectedTab = SelectedTab;
                // Reference comparison, so setting the same tab again does nothing.
                if (value != oldSelectedTab)
                {
                    SetValue(SelectedTabProperty, value);
                }
            }
        }

        public int MinTabWidth
        {
            get { return (int)GetValue(MinTabWidthProperty); }
            set { SetValue(MinTabWidthProperty, value); }
        }

        public int MaxTabWidth
        {
            get { return (int)GetValue(MaxTabWidthProperty); }
            set { SetValue(MaxTabWidthProperty, value); }
        }

        public int TabOverlap
        {
            get { return (int)GetValue(TabOverlapProperty); }
            set { SetValue(TabOverlapProperty, value); }
        }

        /// <summary>
        /// Takes a MenuItem whose DataContext is a tab; see ExecuteSelectTabCommand.
        /// </summary>
        public RelayCommand<MenuItem> SelectTabCommand { get; private set; }
        #endregion // CLR Properties

        #region Constructors

        static CustomTabPanel()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                 typeof(CustomTabPanel),
                 new FrameworkPropertyMetadata(typeof(CustomTabPanel)));
        }

        public CustomTabPanel()
        {
            SelectTabCommand = new RelayCommand<MenuItem>(ExecuteSelectTabCommand);
        }

        #endregion // Constructors

        #region Overrides

#pragma warning disable CA1502 // Avoid excessive complexity
        protected override Size ArrangeOverride(Size finalSize)
        {
            var allTabs = new List<TabItem>();
            var childrenTotalWidth = 0.0;

            foreach (var item in Children)
            {
                var tab = ContainerFromElement(item as DependencyObject);
                if (tab != null)
                {
                    // Hidden tabs get an empty rectangle and are disabled, so they take no space
                    // and cannot be clicked. They are still added to AllTabs.
                    if (_measureHiddenTabs.Contains(tab))
                    {
                        tab.Arrange(new Rect(0, 0, 0, 0));
                        tab.IsEnabled = false;
                    }
                    else
                    {
                        var tabMargin = tab.Margin;
                        var tabSize = tab.DesiredSize;

                        // Example with TabOverlap 9: tabs 100 and 120 wide are placed at x 0 and
                        // 91, and the next tab would start at 202.
                        tab.Arrange(new Rect(childrenTotalWidth, 0, tabSize.Width, tabSize.Height));
                        childrenTotalWidth += (tabSize.Width - TabOverlap);

                        tab.IsEnabled = true;
                        ((ICustomTabItem)tab).IsTrimmed = _measureTrimmedTabs.Contains(tab);
                    }
                    allTabs.Add(tab);
                }
            }

            // AllTabs lists visible and hidden tabs in child order. HiddenTabs and SelectedTab
            // come from the last measure pass.
            _updatePropertiesDelayer.Execute(() =>
            {
                HiddenTabs = _measureHiddenTabs;
                SelectedTab = _measureSelectedTab;
                AllTabs = allTabs;
            });

            // The panel takes the whole final size, whatever the combined width of the tabs.
            return finalSize;
        }
#pragma warning restore CA1502 // Avoid excessive complexity

        private TabItem ContainerFromElement(DependencyObject element)
        {
            // Delegates to the parent tab control and gives null for anything that does not map to
            // a TabItem. _parentTabControl must already have been set by OnVisualParentChanged.
            return _parentTabControl.ContainerFromElement(element) as TabItem;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var tabHeight = double.IsPositiveInfinity(availableSize.Height) ? DEFAULT_MEASURE_HEIGHT : availableSize.Height;
            var activeTab = GetSelectedTabItem();
            var activeTabWidth = 0.0;
            if (activeTab != null)
            {
                // The selected tab is measured first, with unlimited width, so its natural width
                // can be reserved before the others are sized.
                activeTab.Measure(new Size(Double.PositiveInfinity, tabHeight));
                if (activeTab.DesiredSize.Width > 0)
                {
                    activeTabWidth = activeTab.DesiredSize.Width;
                }
            }

            // An unconstrained width is treated as 500.
            var width = double.IsPositiveInfinity(availableSize.Width) ? 500 : availableSize.Width;
            var maxCombinedChildrenWidth = width - activeTabWidth;

            double inactiveTabWidth;

            if (Children.Count > 0)
            {
                // Adds back the overlaps between tabs, then shares the rest among the other tabs.
                // Example: width 500, active tab 120, 5 children and TabOverlap 9 give 380 + 36 =
                // 416, and 416 / 4 = 104 per inactive tab, inside the default range of 80 to
                // int.MaxValue.
                maxCombinedChildrenWidth += (TabOverlap * (Children.Count - 1));

                // With exactly one child the divisor is zero. A positive remainder then becomes
                // positive infinity and is capped at MaxTabWidth; a negative one becomes negative
                // infinity and is raised to MinTabWidth.
                inactiveTabWidth = maxCombinedChildrenWidth / (Children.Count - 1);

                if (inactiveTabWidth > MaxTabWidth)
                {
                    inactiveTabWidth = MaxTabWidth;
                }
                else if (inactiveTabWidth < MinTabWidth)
                {
                    inactiveTabWidth = MinTabWidth;
                }
            }
            else
            {
                inactiveTabWidth = MinTabWidth;
            }

            // Only the per-tab width is passed on; MeasureTabs uses the raw availableSize.Width as
            // the row limit. Starting from the previous start index keeps the same first visible
            // tab.
            var result = MeasureTabs(availableSize, activeTab, (int)inactiveTabWidth, tabHeight, _measureStartIndex, true);
            _measureSelectedTab = activeTab;

            return result;
        }

        #endregion // Overrides

        #region CLR Methods
#pragma warning disable CA1502 // Avoid excessive complexity
        /// <summary>
        /// Measures each child, or reuses its earlier size, and marks children from startIndex
        /// onward visible while HandleTabVisibility accepts them. It then fills any spare room
        /// leftward and returns the row's width and height. The pass that stops recursing stores
        /// the hidden list, the trimmed list and the start index for ArrangeOverride.
        /// </summary>
        private Size MeasureTabs(Size availableSize, TabItem activeTab, int inactiveTabWidth, double tabHeight, int startIndex, bool doTabMeasure = true)
        {
            var resultSize = new Size(0, availableSize.Height);
            var resultMaxControlHeight = 0.0;
            var maxCombinedChildrenWidth = availableSize.Width;
            var visibleTabs = new List<TabItem>();
            var hiddenTabs = new List<TabItem>();
            var trimmedTabs = new List<TabItem>();

            for (var i = 0; i <= (Children.Count - 1); i++)
            {
                UIElement child = Children[i];

                var tab = ContainerFromElement(child);

                // Children that do not map to a TabItem are skipped entirely, so they are neither
                // visible nor hidden.
                if (tab == null)
                {
                    Log.Debug("Child must be of type TabItem.");
                    continue;
                }

                var isVisible = false;
                var isActiveTab = tab == activeTab;

                Size tabActualSize;
                if (doTabMeasure)
                {
                    tabActualSize = MeasureTab(tab, isActiveTab, tabHeight, maxCombinedChildrenWidth, inactiveTabWidth, trimmedTabs);
                }
                else
                {
                    // The retry pass reuses the sizes from the first pass instead of measuring
                    // again.
                    tabActualSize = tab.DesiredSize;
                }

                // Children before startIndex stay hidden. The loop does not stop at the first tab
                // that does not fit, so a later, narrower tab can still be accepted.
                if (i >= startIndex)
                {
                    isVisible = HandleTabVisibility(tab, tabActualSize, ref resultSize, visibleTabs, maxCombinedChildrenWidth, false, isActiveTab);
                    if (isVisible && (tabActualSize.Height > resultMaxControlHeight))
                    {
                        resultMaxControlHeight = tabActualSize.Height;
                    }
                }

                if (!isVisible)
                {
                    hiddenTabs.Add(tab);
                }
            }

            //fill in leftover space
            var fillingEmpty = true;
            // Repeats while the previous round added a tab and there is both a hidden tab and a
            // visible tab to anchor to.
            while (fillingEmpty && ((hiddenTabs.Count > 0) && (visibleTabs.Count > 0)))
            {
                fillingEmpty = false;

                //Move start index, keep on filling in
                var tabToRemove = visibleTabs[0];
                // This is the child just left of the leftmost visible tab. Here the child itself
                // must be a TabItem, since the container lookup is not used. It is tested with its
                // existing DesiredSize and inserted at the front if it fits, which widens the row
                // leftward until a tab does not fit or index 0 is reached.
                var indexOfTabRightBelongLeftmost = Children.IndexOf(tabToRemove) - 1;
                if (indexOfTabRightBelongLeftmost >= 0)
                {
                    if (Children[indexOfTabRightBelongLeftmost] is TabItem tab)
                    {
                        var isActiveTab = tab == activeTab;
                        var tabActualSize = tab.DesiredSize;
                        if (HandleTabVisibility(tab, tabActualSize, ref resultSize, visibleTabs, maxCombinedChildrenWidth, true, isActiveTab))
                        {
                            hiddenTabs.Remove(tab);
                            fillingEmpty = true;
                        }
                    }
                }
            }

            // With unbounded height, the result uses the height of the tallest visible tab.
            if (double.IsPositiveInfinity(resultSize.Height))
            {
                resultSize.Height = resultMaxControlHeight;
            }

            //if the active tab isn't visible, re-measure all the tabs 1 more time
            if (hiddenTabs.Contains(activeTab))
            {
                // Example with 6 children: start index 5 wraps to 0. The retry passes doTabMeasure
                // as false.
                var nextStartIndex = startIndex + 1;

                if (nextStartIndex > (Children.Count - 1))
                {
                    nextStartIndex = 0;
                }
                // Ends the recursion once the index wraps back to the start stored by the last
                // completed pass. The results of the current pass are then stored even though the
                // selected tab is still hidden.
                if (nextStartIndex != _measureStartIndex) //don't let it get into a loop
                {
                    return MeasureTabs(availableSize, activeTab, inactiveTabWidth, tabHeight, nextStartIndex, false);
                }
            }

            // These fields are what ArrangeOverride and the next MeasureOverride read.
            _measureHiddenTabs = hiddenTabs;
            _measureStartIndex = startIndex;
            _measureTrimmedTabs = trimmedTabs;
            return resultSize;
        }
#pragma warning restore CA1502 // Avoid excessive complexity

        /// <summary>
        /// Measures one tab at its natural width and, when it is too wide, measures it again at a
        /// cap and records it as trimmed if it shrank.
        /// </summary>
        private Size MeasureTab(TabItem tab, bool isActiveTab, double tabHeight, double maxCombinedChildrenWidth, int inactiveTabWidth, List<TabItem> trimmedTabs)
        {
            var tabMeasureSize = new Size(Double.PositiveInfinity, tabHeight - tab.Margin.Bottom);
            // Invalidating first makes Measure run again even when the constraint equals the last
            // one, so the size reflects the current content.
            tab.InvalidateMeasure();
            tab.Measure(tabMeasureSize);

            var tabActualSize = tab.DesiredSize;

            // The selected tab keeps its natural width when it fits both the row and MaxTabWidth.
            if (isActiveTab && (tabActualSize.Width <= maxCombinedChildrenWidth && tabActualSize.Width <= MaxTabWidth))
            {
                return tabActualSize;
            }

            // Otherwise the cap is the row width for the selected tab and the per-tab share for
            // the others, clamped into MinTabWidth..MaxTabWidth. Example: with a share of 104 and
            // a natural width of 150, the tab is re-measured at 104, CustomTabItem.MeasureOverride
            // limits itself to that, and the tab is recorded as trimmed.
            var maxTabWidthForThisMeasure = isActiveTab ? maxCombinedChildrenWidth : inactiveTabWidth;

            if (maxTabWidthForThisMeasure < MinTabWidth)
            {
                maxTabWidthForThisMeasure = MinTabWidth;
            }
            else if (maxTabWidthForThisMeasure > MaxTabWidth)
            {
                maxTabWidthForThisMeasure = MaxTabWidth;
            }

            if (tabActualSize.Width > maxTabWidthForThisMeasure)
            {
                tab.Measure(new Size(maxTabWidthForThisMeasure, tabHeight - tab.Margin.Bottom));
                var untrimmedWidth = tabActualSize.Width;
                tabActualSize = tab.DesiredSize;

                // A tab is only recorded when the second measure actually came out narrower.
                if (tabActualSize.Width < untrimmedWidth)
                {
                    trimmedTabs.Add(tab);
                }
            }

            return tabActualSize;
        }

        /// <summary>
        /// Adds the tab to visibleTabs and grows resultSize.Width when the tab fits, and returns
        /// whether it was added. Tabs of zero width are never made visible.
        /// </summary>
        private bool HandleTabVisibility(TabItem tab, Size tabActualSize, ref Size resultSize, List<TabItem> visibleTabs, double maxCombinedChildrenWidth, bool insertLeftMost, bool isActiveTab)
        {
            if (tabActualSize.Width > 0)
            {
                var combinedChildrenWidth = resultSize.Width + tabActualSize.Width;
                if (visibleTabs.Count >= 1)
                {
                    // Each tab after the first overlaps its neighbour. Example: a row of 191 plus
                    // a tab of 100, minus an overlap of 9, gives 282; with a 250 limit the tab is
                    // rejected.
                    combinedChildrenWidth -= TabOverlap;
                }

                // The first visible tab is always accepted. When it is too wide, the row width is
                // clamped to the limit, but not below MinTabWidth.
                if (visibleTabs.Count == 0 && (combinedChildrenWidth > maxCombinedChildrenWidth))
                {
                    combinedChildrenWidth = maxCombinedChildrenWidth;
                    if (combinedChildrenWidth < MinTabWidth)
                    {
                        combinedChildrenWidth = MinTabWidth;
                    }
                }

                if ((combinedChildrenWidth <= maxCombinedChildrenWidth) || visibleTabs.Count == 0) //contains active tab
                {
                    resultSize.Width = combinedChildrenWidth;

                    if (insertLeftMost)
                    {
                        visibleTabs.Insert(0, tab);
                    }
                    else
                    {
                        visibleTabs.Add(tab);
                    }
                    return true;
                }
            }
            return false;
        }

        private CustomTabItem GetSelectedTabItem()
        {
            // Null before OnVisualParentChanged has found the parent, or when the selection is not
            // a CustomTabItem.
            if (_parentTabControl != null)
            {
                return _parentTabControl.SelectedTabItem as CustomTabItem;
            }

            return null;
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Tab indexes are refreshed when the panel initializes and again whenever its visual
            // children change.
            SetTabItemsOnTabs();
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            SetTabItemsOnTabs();
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            var parent = (DependencyObject)this;

            // Walks up the visual tree, starting from the panel itself, to the nearest
            // ICustomTabControl. When none is found the field is null and a warning is logged.
            while (parent != null && !(parent is ICustomTabControl))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            _parentTabControl = parent as ICustomTabControl;

            if (_parentTabControl == null)
            {
                Log.Warn("CustomTabPanel must be a child of a ICustomTabControl.");
            }
        }

        private void SetTabItemsOnTabs()
        {
            for (var i = 0; i < Children.Count; i++)
            {
                var child = Children[i];
                if (child != null)
                {
                    var tab = ContainerFromElement(child);
                    if (tab != null)
                    {
                        // Keyboard tab order follows child order.
                        KeyboardNavigation.SetTabIndex(tab, i);
                    }
                }
            }
        }

        #endregion // CLR Methods
        private void ExecuteSelectTabCommand(MenuItem item)
        {
            // Does nothing when the menu item's DataContext is not a tab or when no parent control
            // was found.
            var tab = item.DataContext as ICustomTabItem;
            if (tab != null && _parentTabControl != null)
            {
                _parentTabControl.SelectedTabItem = tab;
            }
        }
        public ICustomTabItem HitTestTabItem(Point panelPos)
        {
            // Points outside the panel's bounds hit nothing.
            if (panelPos.X >= 0 && panelPos.X <= ActualWidth && panelPos.Y >= 0 && panelPos.Y <= ActualHeight)
            {
                // Every child must implement ICustomTabItem, because foreach casts each element.
                // This returns the first tab whose horizontal midpoint is at or to the right of
                // the point. Example: tabs at 0 and 91, each 100 wide, have midpoints 50 and 141,
                // so X 120 gives the second tab.
                foreach (ICustomTabItem tabItem in Children)
                {
                    var x = tabItem.GetTabOffset() + (tabItem.ActualWidth / 2);

                    if (panelPos.X <= x)
                    {
                        return tabItem;
                    }
                }
                // A point past every midpoint gives the last child, for example X 200 in the
                // example above.
                return Children.Count > 0 ? Children[Children.Count - 1] as ICustomTabItem : null;
            }

            return null;
        }
    }
}
