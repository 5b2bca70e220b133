/*
 * A filter combo box for picking several items one after another. A selection keeps the drop-down
 * open and, if HandleSelectedItems is set, is appended to the SelectedItems list. Items already in
 * that list are reported to the base class as selected. When the box opens and after each filter
 * refresh, keyboard focus can move to the first enabled list entry. Typed filter text is kept when
 * the drop-down closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Components.ComboBoxes
{
    /// <summary>
    /// multiple selections with addition and removal of items
    /// </summary>
    [TemplatePart(Name = "PART_FilterTextBox", Type = typeof(TextBox))]
    public class MultiSelectFilterBox : FilterSelectorBox
    {
        #region Constructors

        static MultiSelectFilterBox()
        {
            // Makes the theme look up a style keyed to this type instead of the base class style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MultiSelectFilterBox),
                                                     new FrameworkPropertyMetadata(typeof(MultiSelectFilterBox)));
        }

        public MultiSelectFilterBox()
        {
            // Keeps the typed filter text when the drop-down closes.
            ClearFilterTextOnClose = false;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Has no default value, so it stays null until set or bound. IsItemAlreadySelected treats
        /// null as nothing selected.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(System.Collections.IList),
                typeof(MultiSelectFilterBox),
                new FrameworkPropertyMetadata());
        /// <summary>
        /// bind to observable collection of type object
        /// </summary>
        public System.Collections.IList SelectedItems {
            get {
                return (System.Collections.IList)GetValue(SelectedItemsProperty);
            }
            set {
                SetValue(SelectedItemsProperty, value);
            }
        }

        public static readonly DependencyProperty SelectFirstItemProperty =
            DependencyProperty.Register("SelectFirstItem", typeof(bool),
                typeof(MultiSelectFilterBox),
                new FrameworkPropertyMetadata(true));
        /// <summary>
        /// Set focus to the first item in the list when the box opens or the filter is refreshed
        /// </summary>
        public bool SelectFirstItem {
            get {
                return (bool)GetValue(SelectFirstItemProperty);
            }
            set {
                SetValue(SelectFirstItemProperty, value);
            }
        }

        public static readonly DependencyProperty HandleSelectedItemsProperty =
            DependencyProperty.Register("HandleSelectedItems", typeof(bool),
                typeof(MultiSelectFilterBox),
                new FrameworkPropertyMetadata(false));
       /// <summary>
       /// Add selected items to the SelectedItems collection
       /// </summary>
        public bool HandleSelectedItems {
            get {
                return (bool)GetValue(HandleSelectedItemsProperty);
            }
            set {
                SetValue(HandleSelectedItemsProperty, value);
            }
        }
        #endregion Public Properties

        #region Protected Methods

        protected override bool IsItemAlreadySelected(object item) {
            // IndexOf returns -1 when the item is absent, so any index of 0 or more means the item
            // is already in the list.
            return SelectedItems != null && !(SelectedItems.IndexOf(item) < 0);
        }

        protected override void RefreshFilter() {
            base.RefreshFilter();

            // If nothing is highlighted, or the highlighted item is already in SelectedItems, the
            // selector's selection is cleared. If SelectFirstItem is set, focus then moves to the
            // first enabled entry, searching down from index 0.
            if ((SelectorControl.SelectedItem == null) ||
                IsItemAlreadySelected(SelectorControl.SelectedItem)) {
                SelectorControl.SelectedItem = null;
                if (SelectFirstItem) {
                    FocusFirstEnabledListBoxItem(0, FocusNavigationDirection.Down);
                }
            }
        }

        protected override void IsDropDownOpenChanged(object sender, EventArgs e) {
            base.IsDropDownOpenChanged(sender, e);
            if (IsDropDownOpen && SelectFirstItem) {
                FocusFirstEnabledListBoxItem(0, FocusNavigationDirection.Down);
            }
        }

        protected override void OnItemSelected(object item, ItemSelectedEventArgs e) {
            if (HandleSelectedItems) {
                // The item is added before the base handler runs.
                SelectedItems.Add(item);
            }

            // Keeps the list open for the next pick and marks the source event handled so it goes
            // no further.
            e.CloseDropDown = false;
            e.SourceEventArgs.Handled = true;

            base.OnItemSelected(item, e);
        }

        #endregion Protected Methods
    }
}
