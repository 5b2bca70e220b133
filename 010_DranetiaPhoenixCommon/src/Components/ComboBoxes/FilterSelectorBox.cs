/*
 * A ComboBox that narrows its items to those matching text typed into a text box from its
 * template. The items from MasterItemsSource or ItemsSource are wrapped in a private
 * ListCollectionView whose filter is FilterPredicate, and changes to FilterText refresh that view
 * or open the drop-down. Loaded subscribes to changes of IsDropDownOpen and IsFocused, and
 * Unloaded removes those subscriptions and drops the view. Arrow keys move the selection while the
 * list is open. Return, Tab or a mouse-up on an item raise ItemSelected, which closes the
 * drop-down unless a handler clears CloseDropDown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Instrumentation.Dispatcher;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Interfaces.Filter;

namespace Dranetia.Phoenix.Common.Components.ComboBoxes {
    public class FilterSelectorBox : ComboBox {
        /// <summary>
        /// A mouse-up on the item list within this span after the drop-down opens is ignored. If it
        /// opens at time t, a release at t+100 ms selects nothing, while one at t+350 ms selects
        /// the clicked item.
        /// </summary>
        private static readonly TimeSpan MINTIME_BETWEEN_DROPDOWNOPEN_AND_MOUSESELECTION = TimeSpan.FromMilliseconds(300);

        /// <summary>
        /// Changes are acted on only once the control is loaded. A value set earlier is turned into
        /// a view by the Loaded handler.
        /// </summary>
        public static readonly DependencyProperty MasterItemsSourceProperty =
            DependencyProperty.Register("MasterItemsSource",
                                        typeof(IEnumerable),
                                        typeof(FilterSelectorBox),
                                        new FrameworkPropertyMetadata(MasterItemsSourcePropertyChanged));
        public static readonly DependencyProperty IsCaseSensitiveProperty =
            DependencyProperty.Register("IsCaseSensitive",
                                        typeof(bool),
                                        typeof(FilterSelectorBox),
                                        new UIPropertyMetadata(false));
        public static readonly DependencyProperty DropDownOnFocusProperty =
            DependencyProperty.Register("DropDownOnFocus",
                                        typeof(bool),
                                        typeof(FilterSelectorBox),
                                        new UIPropertyMetadata(true));
        public static readonly DependencyProperty FilterTextProperty =
            DependencyProperty.Register("FilterText",
                                        typeof(string),
                                        typeof(FilterSelectorBox),
                                        new FrameworkPropertyMetadata(string.Empty, FilterTextPropertyChanged));
        /// <summary>
        /// This predicate is applied after the text match, or on its own when there is no filter
        /// text. An item must pass both checks to stay visible.
        /// </summary>
        public static readonly DependencyProperty CustomFilterProperty =
            DependencyProperty.Register("CustomFilter",
                                        typeof(Func<object, bool>),
                                        typeof(FilterSelectorBox));
        /// <summary>
        /// The value is copied into the view's CustomSort only when a view is created. Changing it
        /// later has no effect until the items source is replaced.
        /// </summary>
        public static readonly DependencyProperty CustomSorterProperty =
            DependencyProperty.Register("CustomSorter",
                                        typeof(IComparer),
                                        typeof(FilterSelectorBox));
        public static readonly DependencyProperty NoItemsFoundTextProperty =
            DependencyProperty.Register("NoItemsFoundText",
                                        typeof(string),
                                        typeof(FilterSelectorBox),
                                        new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty NoSelectionTextProperty =
            DependencyProperty.Register("NoSelectionText",
                                        typeof(string),
                                        typeof(FilterSelectorBox),
                                        new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty AutoSelectFirstItemProperty =
            DependencyProperty.Register("AutoSelectFirstItem",
                                        typeof(bool),
                                        typeof(FilterSelectorBox),
                                        new FrameworkPropertyMetadata(false));
        /// <summary>
        /// When true, typing does not refresh an already open drop-down. The view is refreshed
        /// again only when the drop-down next opens.
        /// </summary>
        public static readonly DependencyProperty LazyLoadingEnabledProperty =
            DependencyProperty.Register("LazyLoadingEnabled",
                                        typeof(bool),
                                        typeof(FilterSelectorBox),
                                        new FrameworkPropertyMetadata(false));

        /// <summary>
        /// This is never reassigned, so the auto-open conditions in OnFilterTextChanged and
        /// HandleTextBoxFocused always pass this test.
        /// </summary>
        private readonly bool _autoOpenDropDown = true;
        private DateTime _nextAllowItemSelectedOnMouseUpTime = DateTime.UtcNow;
        private ListCollectionView _itemsSourceView;
        /// <summary>
        /// This is compared with the time of the first drop-down open after Loaded, to decide
        /// whether that open may skip the refresh.
        /// </summary>
        private DateTime _itemsSourceViewCreatedTimestamp = DateTime.MinValue;
        private TextBox _filterTextBox;
        /// <summary>
        /// Set just before this control refocuses itself after the drop-down closes. The next text
        /// box focus then does not reopen the list, and HandleTextBoxFocused resets it.
        /// </summary>
        private bool _ignoreDropDownOnFocus;
        /// <summary>
        /// Guards the Loaded handler against subscribing to the descriptor notifications twice.
        /// Unloaded clears it so that a later Loaded subscribes again.
        /// </summary>
        private bool _eventsHookedUp;
        private Popup _popup;
        /// <summary>
        /// Set only when Loaded builds the view from MasterItemsSource. IsDropDownOpenChanged
        /// consumes it on the next open.
        /// </summary>
        private bool _allowSuppressRefreshOnDropDownOpen;
        /// <summary>
        /// When true, closing the drop-down resets FilterText to empty, so the next open shows the
        /// unfiltered list.
        /// </summary>
        protected bool ClearFilterTextOnClose { get; set; } = true;

        static FilterSelectorBox() {
            // Points the default style lookup at this type, so a theme style keyed to
            // FilterSelectorBox supplies the template parts used below.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FilterSelectorBox), new FrameworkPropertyMetadata(typeof(FilterSelectorBox)));
        }
        public FilterSelectorBox() {
            Loaded += FilterSelectorBox_Loaded;
            Unloaded += FilterSelectorBox_Unloaded;

            PreviewKeyDown += MultiSelectFilterBox_PreviewKeyDown;
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<FilterTextChangedEventArgs> FilterTextChanged;

        /// <summary>
        /// The template must supply PART_ItemsPresenter and PART_FilterTextBox, because both are
        /// dereferenced without a null check. PART_Popup is only stored. Handlers are attached each
        /// time a template is applied.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();

            UIElement itemsPresenter = GetTemplateChild("PART_ItemsPresenter") as UIElement;
            // Hooking the preview mouse-up on the presenter lets a click on any item container
            // reach ListBox_MouseClick before the item handles it.
            itemsPresenter.PreviewMouseLeftButtonUp += ListBox_MouseClick;

            FilterTextBox.GotFocus += FilterTextBox_GotFocus;
            FilterTextBox.PreviewMouseLeftButtonDown += FilterTextBox_MouseLeftButtonDown;

            _popup = GetTemplateChild("PART_Popup") as Popup;

        }

        private void FilterSelectorBox_Loaded(object sender, RoutedEventArgs e) {
            if(_eventsHookedUp) {
                return;
            }

            // These descriptor subscriptions hold a reference to this control, which is why
            // Unloaded removes them again.
            DependencyPropertyDescriptor.FromProperty(IsDropDownOpenProperty, typeof(FilterSelectorBox)).AddValueChanged(this, IsDropDownOpenChanged);
            DependencyPropertyDescriptor.FromProperty(IsFocusedProperty, typeof(FilterSelectorBox)).AddValueChanged(this, IsFocusedPropertyChanged);

            if(FilterTextBox != null && FilterTextBox.Text.HasValue()) {
                // Places the caret after any text already present, so typing appends to it.
                FilterTextBox.CaretIndex = FilterTextBox.Text.Length;
            }

            _eventsHookedUp = true;

            // MasterItemsSource set before loading was ignored by OnMasterItemsSourceChanged, so
            // the view is built here instead. It is built only if none exists yet.
            if(MasterItemsSource != null && _itemsSourceView == null) {
                CreateItemsSourceViewFromMasterItemsSource();
                _allowSuppressRefreshOnDropDownOpen = true;
            }
        }

        /// <summary>
        /// Focus landing on the ComboBox itself is forwarded to the filter text box, which in turn
        /// may open the drop-down through HandleTextBoxFocused.
        /// </summary>
        private void IsFocusedPropertyChanged(object sender, EventArgs e) {
            if(IsFocused) {
                FilterTextBox?.Focus();
            }
        }

        private void FilterSelectorBox_Unloaded(object sender, RoutedEventArgs e) {
            DependencyPropertyDescriptor.FromProperty(IsDropDownOpenProperty, typeof(FilterSelectorBox)).RemoveValueChanged(this, IsDropDownOpenChanged);
            DependencyPropertyDescriptor.FromProperty(IsFocusedProperty, typeof(FilterSelectorBox)).RemoveValueChanged(this, IsFocusedPropertyChanged);

            // Dropping the view detaches it from the source collection. The next Loaded rebuilds
            // it if MasterItemsSource is still set.
            ClearItemsSourceView();
            _eventsHookedUp = false;
        }

        public IEnumerable MasterItemsSource {
            get {
                return GetValue(MasterItemsSourceProperty) as IEnumerable;
            }
            set {
                SetValue(MasterItemsSourceProperty, value);
            }
        }
        private static void MasterItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            (d as FilterSelectorBox)?.OnMasterItemsSourceChanged(e);
        }

        public bool IsCaseSensitive {
            get {
                return (bool)GetValue(IsCaseSensitiveProperty);
            }
            set {
                SetValue(IsCaseSensitiveProperty, value);
            }
        }

        public bool DropDownOnFocus {
            get {
                return (bool)GetValue(DropDownOnFocusProperty);
            }
            set {
                SetValue(DropDownOnFocusProperty, value);
            }
        }

        public string FilterText {
            get {
                return (string)GetValue(FilterTextProperty);
            }
            set {
                SetValue(FilterTextProperty, value);
            }
        }

        private static void FilterTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            (d as FilterSelectorBox)?.OnFilterTextChanged();
        }

        public Func<object, bool> CustomFilter {
            get {
                return (Func<object, bool>)GetValue(CustomFilterProperty);
            }
            set {
                SetValue(CustomFilterProperty, value);
            }
        }

        public IComparer CustomSorter {
            get {
                return (IComparer)GetValue(CustomSorterProperty);
            }
            set {
                SetValue(CustomSorterProperty, value);
            }
        }

        public string NoItemsFoundText {
            get {
                return (string)GetValue(NoItemsFoundTextProperty);
            }
            set {
                SetValue(NoItemsFoundTextProperty, value);
            }
        }

        public string NoSelectionText {
            get {
                return (string)GetValue(NoSelectionTextProperty);
            }
            set {
                SetValue(NoSelectionTextProperty, value);
            }
        }

        public bool AutoSelectFirstItem {
            get {
                return (bool)GetValue(AutoSelectFirstItemProperty);
            }
            set {
                SetValue(AutoSelectFirstItemProperty, value);
            }
        }

        public bool LazyLoadingEnabled {
            get {
                return (bool)GetValue(LazyLoadingEnabledProperty);
            }
            set {
                SetValue(LazyLoadingEnabledProperty, value);
            }
        }

        /// <summary>
        /// Re-runs FilterPredicate and the custom sort over every source item. It does nothing when
        /// no view exists.
        /// </summary>
        protected virtual void RefreshFilter() {
            _itemsSourceView?.Refresh();
        }

        /// <summary>
        /// Null items are always excluded. With no filter text, only CustomFilter decides.
        /// Otherwise an item passes if FilterText occurs in its GetSearchText or in its ToString,
        /// and CustomFilter then has the final say. For example, "ber" matches "Berlin" under the
        /// default case-insensitive comparison, but not when IsCaseSensitive is true, unless the
        /// search text contains "ber".
        /// </summary>
        private bool FilterPredicate(object value) {

            if(value == null) {
                return false;
            }

            if(!FilterText.HasValue()) {
                return CustomFilter == null || CustomFilter(value);
            }

            var searchableItem = value as IHaveSearchText;

            if((searchableItem != null && searchableItem.GetSearchText().IndexOf(FilterText, IsCaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) >= 0) ||
                (value.ToString().IndexOf(FilterText, IsCaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) >= 0))
                return CustomFilter == null || CustomFilter(value);

            return false;
        }

        protected virtual void OnFilterTextChanged() {
            // Subscribers are notified before any refresh or opening, so they see the new text
            // while the list still shows the old result.
            FilterTextChanged?.Invoke(this, new FilterTextChangedEventArgs(FilterText));

            if(IsDropDownOpen && !LazyLoadingEnabled) {
                RefreshFilter();
            }

            // Opening here triggers IsDropDownOpenChanged, which refreshes the view itself. An
            // empty text never opens the list, so clearing the text on close does not reopen it.
            if(!IsDropDownOpen && FilterText.HasValue() && _autoOpenDropDown) {
                IsDropDownOpen = true;
            }
        }

        private void OnMasterItemsSourceChanged(DependencyPropertyChangedEventArgs e) {
            if(IsLoaded) {
                CreateItemsSourceViewFromMasterItemsSource();
            }
        }

        /// <summary>
        /// Assigning ItemsSource re-enters OnItemsSourceChanged with the view just built. The
        /// identity check there prevents a second view from being created.
        /// </summary>
        private void CreateItemsSourceViewFromMasterItemsSource() {
            if(MasterItemsSource == null) {
                ItemsSource = null;
                ClearItemsSourceView();
            }
            else {
                CreateItemsSourceView(MasterItemsSource);
                ItemsSource = _itemsSourceView;
            }
        }

        /// <summary>
        /// A separate ListCollectionView is built over the source list, so filtering and sorting do
        /// not touch the shared default view other bindings may use. Group descriptions are copied
        /// from the default view once, at creation. If no default view is returned, the previous
        /// view field is left as it was.
        /// </summary>
        private void CreateItemsSourceView(IEnumerable masterItemsSource) {

            var defaultView = CollectionViewSource.GetDefaultView(masterItemsSource);

            if(defaultView != null) {
                _itemsSourceView = new ListCollectionView(masterItemsSource as IList);
                _itemsSourceView.Filter = FilterPredicate;
                _itemsSourceView.CustomSort = CustomSorter;

                if(defaultView.GroupDescriptions != null) {
                    foreach(GroupDescription i in defaultView.GroupDescriptions) {
                        _itemsSourceView.GroupDescriptions.Add(i);
                    }
                }

                _itemsSourceViewCreatedTimestamp = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Any non-null value other than the current view is wrapped in a new filtered view, and
        /// the view is assigned back to ItemsSource. That nested call sees the view itself and only
        /// forwards to the base. So the base runs twice: first for the view, then for the original
        /// value.
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue) {

            if(newValue != null) {
                if(_itemsSourceView == null || _itemsSourceView != newValue) {
                    CreateItemsSourceView(newValue);
                    ItemsSource = _itemsSourceView;
                }
            }
            else {
                ClearItemsSourceView();
            }

            base.OnItemsSourceChanged(oldValue, newValue);
        }

        /// <summary>
        /// Removing the filter and calling DetachFromSourceCollection stops the view from listening
        /// to changes of the source collection before it is released.
        /// </summary>
        private void ClearItemsSourceView() {
            if(_itemsSourceView != null) {
                _itemsSourceView.Filter = null;
                _itemsSourceView.DetachFromSourceCollection();
                _itemsSourceView = null;
            }
        }

        /// <summary>
        /// Runs through the IsDropDownOpen descriptor subscription made in Loaded, for both opening
        /// and closing.
        /// </summary>
        protected virtual void IsDropDownOpenChanged(object sender, EventArgs e) {
            if(IsDropDownOpen) {

                bool doRefresh = true;

                // Only the first drop-down open after Loaded builds the view can skip the refresh,
                // and the flag is cleared either way. If the view was created 200 ms before
                // opening, the refresh is skipped; if it was created 800 ms before, the view
                // refreshes.
                if(_allowSuppressRefreshOnDropDownOpen) {
                    const int NEW_COLLECTION_LIMIT_TIME_MS = 500;
                    if((DateTime.UtcNow - _itemsSourceViewCreatedTimestamp).TotalMilliseconds < NEW_COLLECTION_LIMIT_TIME_MS) {
                        doRefresh = false;
                    }
                    _allowSuppressRefreshOnDropDownOpen = false;
                }

                if(doRefresh) {
                    RefreshFilter();
                }

                // don't allow mouse up events that happen right after opening the drop down to
                // trigger an item clicked event because it could be a double click on the control that open the drop down
                _nextAllowItemSelectedOnMouseUpTime = DateTime.UtcNow.Add(MINTIME_BETWEEN_DROPDOWNOPEN_AND_MOUSESELECTION);

                // Keeping keyboard focus in the text box while the list is open lets typing
                // continue to filter and lets PreviewKeyDown handle the arrow keys.
                if(FilterTextBox != null && FilterTextBox.IsFocused == false) {
                    FilterTextBox.Focus();
                }

                // With no selection and at least one visible item, the first item not already
                // selected is chosen and the index is then forced to 0.
                if(AutoSelectFirstItem && SelectedItem == null && Items.Count > 0) {
                    FocusFirstEnabledListBoxItem();
                    SelectedIndex = 0;
                }
            }
            else {

                // While the drop-down is closed, this does not refresh the view, because
                // OnFilterTextChanged refreshes only when it is open.
                if(ClearFilterTextOnClose) {
                    FilterText = string.Empty;
                }

                // one possibility is that the menu is closed by our own code because the control has lost focus.
                // in such case, it would be good to ask for focus again, becuase the control is expected to have focus
                // the reason we do it here and not in the lost focus event is, when another control is clicked, such as an inbound search control,
                // when the focus is captured by that control, it causes the dropdown to close again and so returning to this code.
                // even if we add a priority order on the event, we don't have a way to enforce it at the event propagation level.
                if(FilterTextBox != null && FilterTextBox.IsReadOnlyCaretVisible == false) {

                    // The flag and the focus call run together at Render priority. Focus on this
                    // control moves on to the text box through IsFocusedPropertyChanged, and the
                    // set flag stops HandleTextBoxFocused from reopening the list.
                    DispatcherWrapper.InvokeAsync(() => {
                        _ignoreDropDownOnFocus = true;
                        Keyboard.Focus(this);
                    }, this.Dispatcher, DispatcherPriority.Render);
                }
            }
        }

        /// <summary>
        /// The start index is clamped into the item range. The method then walks up or down until
        /// it finds an item for which IsItemAlreadySelected is false, selects it and returns true.
        /// With no items, the index clamps to -1 and it returns false. With five items and a start
        /// of 7, it begins at 4. Other directions throw only if the start item is already selected.
        /// </summary>
        protected bool FocusFirstEnabledListBoxItem(int startIndex = 0, FocusNavigationDirection direction = FocusNavigationDirection.Down) {

            int itemIndex = startIndex;

            if(itemIndex < 0) {
                itemIndex = 0;
            }
            else if(itemIndex > SelectorControl.Items.Count - 1) {
                itemIndex = SelectorControl.Items.Count - 1;
            }

            object itemFromContainer = GetItemFromIndex(itemIndex);

            while(itemFromContainer != null) {
                if(IsItemAlreadySelected(itemFromContainer) == false) {
                    // by setting the select index, the focus is moved to the combobox item automatically (because the items presenter is inside the a ListBox template part)
                    SelectorControl.SelectedItem = itemFromContainer;
                    return true;
                }

                if(direction == FocusNavigationDirection.Down) {
                    itemIndex++;
                }
                else if(direction == FocusNavigationDirection.Up) {
                    itemIndex--;
                }
                else {
                    throw new ArgumentException(string.Format("FocusNavigationDirection {0} not supported", direction.ToString()));
                }

                itemFromContainer = GetItemFromIndex(itemIndex);
            }

            return false;

        }

        /// <summary>
        /// Derived controls override this to skip items during keyboard navigation and to suppress
        /// ItemSelected for them. Here every item counts as unselected.
        /// </summary>
        protected virtual bool IsItemAlreadySelected(object item) {
            return false;
        }

        /// <summary>
        /// ContainerFromIndex returns null for items whose container has not been generated yet, as
        /// well as for indexes out of range.
        /// </summary>
        private ComboBoxItem GetListBoxItemFromIndex(int index) {

            if(index >= 0 && index <= SelectorControl.Items.Count - 1) {
                return SelectorControl.ItemContainerGenerator.ContainerFromIndex(index) as ComboBoxItem;
            }

            return null;
        }

        /// <summary>
        /// Reads from the filtered Items, so indexes refer to visible items only. Out-of-range
        /// indexes yield null, which ends the navigation loop.
        /// </summary>
        private object GetItemFromIndex(int index) {
            if(index >= 0 && index <= SelectorControl.Items.Count - 1) {
                return Items[index];
            }

            return null;
        }

        private void MultiSelectFilterBox_PreviewKeyDown(object sender, KeyEventArgs e) {

            // Item containers must not take keyboard focus. Key handling relies on focus staying
            // in the filter text box, so this throws instead of continuing.
            if(e.OriginalSource is ComboBoxItem) {
                throw new InvalidOperationException("ListBoxItem should never be allowed to have focus. Set ComboBoxItem.Focusable=False.");
            }

            if(IsDropDownOpen) {
                switch(e.Key) {
                    case Key.Down:
                        // With no selection, both Down and Up start at the first item. From index
                        // 2, Down tries 3 and Up tries 1. Moving past either end clamps, so the
                        // selection stays on the last or first item.
                        int downIndex = SelectorControl.SelectedIndex == -1 ? 0 : SelectorControl.SelectedIndex + 1;
                        FocusFirstEnabledListBoxItem(downIndex);
                        e.Handled = true;
                        break;

                    case Key.Up:
                        int upIndex = SelectorControl.SelectedIndex == -1 ? 0 : SelectorControl.SelectedIndex - 1;
                        FocusFirstEnabledListBoxItem(upIndex, FocusNavigationDirection.Up);
                        e.Handled = true;
                        break;

                    // Tab is left unhandled so focus still moves on after the selection is
                    // reported, while Return is consumed.
                    case Key.Tab:
                    case Key.Return:
                        if(SelectorControl.SelectedItem != null) {
                            FireItemSelectedEvent(SelectorControl.SelectedItem, e);
                        }

                        if(e.Key != Key.Tab) {
                            e.Handled = true;
                        }
                        break;

                    default:
                        break;
                }
            }


            // Down on a closed drop-down opens it instead of moving the selection.
            if(!e.Handled && e.Key == Key.Down) {
                IsDropDownOpen = true;
                e.Handled = true;
            }

            // Escape clears the typed text, keeps focus in the text box and closes the list. On a
            // closed list the key is left for other handlers.
            if(!e.Handled && e.Key == Key.Escape) {
                if(IsDropDownOpen) {
                    FilterTextBox.Clear();
                    FilterTextBox.Focus();
                    IsDropDownOpen = false;
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Items that IsItemAlreadySelected reports as selected raise no event. CloseDropDown
        /// starts as true, and external handlers run before OnItemSelected, so they can set it to
        /// false to keep the list open.
        /// </summary>
        private void FireItemSelectedEvent(object item, InputEventArgs e) {
            if(IsItemAlreadySelected(item) == false) {
                ItemSelectedEventArgs args = new ItemSelectedEventArgs(item, e) { CloseDropDown = true };

                ItemSelected?.Invoke(this, args);
                OnItemSelected(item, args);
            }
        }

        protected virtual void OnItemSelected(object item, ItemSelectedEventArgs e) {
            if(e.CloseDropDown) {
                FilterTextBox.Focus();
                IsDropDownOpen = false;
            }
        }

        /// <summary>
        /// ContainerFromElement walks up from the clicked element to its item container. Clicks
        /// outside a container are ignored, and the item's DataContext is reported as the selected
        /// item.
        /// </summary>
        private void ListBox_MouseClick(object sender, MouseButtonEventArgs e) {
            if(DateTime.UtcNow >= _nextAllowItemSelectedOnMouseUpTime) {
                var listBoxItem = ItemsControl.ContainerFromElement(SelectorControl, e.OriginalSource as DependencyObject) as ComboBoxItem;

                if(listBoxItem != null) {

                    object data = listBoxItem.DataContext;
                    FireItemSelectedEvent(data, e);
                }
            }
        }

        private void FilterTextBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            HandleTextBoxFocused();
        }

        private void FilterTextBox_GotFocus(object sender, RoutedEventArgs e) {
            HandleTextBoxFocused();
        }

        /// <summary>
        /// Opens the list only when a source exists, DropDownOnFocus is on and the list is closed.
        /// The ignore flag is consumed only when these checks pass, so it can stay set across focus
        /// events where they do not.
        /// </summary>
        private void HandleTextBoxFocused() {
            if(ItemsSource != null) {
                if(DropDownOnFocus && IsDropDownOpen == false && _autoOpenDropDown) {
                    if(!_ignoreDropDownOnFocus) {
                        IsDropDownOpen = true;
                    }

                    _ignoreDropDownOnFocus = false;
                }
            }
        }
        /// <summary>
        /// Focuses the filter text box and selects a range of its text. Any exception, for example
        /// from a missing template part or an out-of-range argument to TextBox.Select, is logged at
        /// debug level and not rethrown.
        /// </summary>
        public void Select(int start, int length) {
            try {
                FilterTextBox.Focus();
                Keyboard.Focus(FilterTextBox);
                FilterTextBox.Select(start, length);
            }
            catch(Exception ex) {
                Log.DebugException(ex);
            }
        }
        /// <summary>
        /// The part is looked up lazily and cached. Before the template is applied this returns
        /// null without caching, so later calls try again.
        /// </summary>
        private TextBox FilterTextBox {
            get {
                if(_filterTextBox == null) {
                    _filterTextBox = GetTemplateChild("PART_FilterTextBox") as TextBox;
                }
                return _filterTextBox;
            }
        }

        public Selector SelectorControl {
            get {
                return this;
            }
        }

        /// <summary>
        /// Items are wrapped in FilterSelectorBoxItem containers, and items that already are one
        /// are used directly as their own container.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride() {
            return new FilterSelectorBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item) {
            return item is FilterSelectorBoxItem;
        }

    }

}
