using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Command;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Custom menu that provides Copy Text command
    /// </summary>
    public class CopyTextContextMenu : ContextMenu
    {
        /// <summary>
        /// Are Sub items visible dependency property
        /// </summary>
        public static readonly DependencyProperty AreSubItemsVisibleProperty;

        /// <summary>
        /// The same separator and item instances are reused on every opening, so they are removed
        /// before being inserted again to avoid duplicates.
        /// </summary>
        private readonly Separator _separator = new Separator();
        private readonly MenuItem _menuItem;

        static CopyTextContextMenu()
        {
            // Points the default style lookup at this type so a theme style keyed on
            // CopyTextContextMenu applies.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CopyTextContextMenu), new FrameworkPropertyMetadata(typeof(CopyTextContextMenu)));
            // Defaults to true; changes rebuild the menu through the callback even while it is
            // open.
            AreSubItemsVisibleProperty = DependencyProperty.Register(nameof(AreSubItemsVisible), typeof(bool), typeof(CopyTextContextMenu), new PropertyMetadata(true, AreSubItemsVisibleCallback));
        }

        /// <summary>
        /// Are Sub Items Visible Callback
        /// </summary>
        /// <param name="d">Dependency Object</param>
        /// <param name="e">Dependency Property Changed Event Data</param>
        private static void AreSubItemsVisibleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var contextMenu = d as CopyTextContextMenu;
            // The as-cast makes the callback a no-op for any other type.
            contextMenu?.HandleAreSubItemsVisibleChanged();
        }

        /// <summary>
        /// CopyTextContextMenu constructor
        /// </summary>
        public CopyTextContextMenu()
        {
            CopyTextCommand = new RelayCommand(ExecuteCopyTextCommand);
            _menuItem = new MenuItem { Command = CopyTextCommand };
        }

        /// <summary>
        /// Are Sub Items Visible
        /// </summary>
        public bool AreSubItemsVisible
        {
            get { return (bool) GetValue(AreSubItemsVisibleProperty); }
            set { SetValue(AreSubItemsVisibleProperty, value); }
        }

        /// <summary>
        /// Copy Text Command
        /// </summary>
        public RelayCommand CopyTextCommand { get; private set; }

        /// <summary>
        /// Called when context menu is opened
        /// </summary>
        /// <param name="e"><see cref="RoutedEventArgs"/></param>
        protected override void OnOpened(RoutedEventArgs e)
        {
            base.OnOpened(e);
            SetupContextMenu();
        }

        /// <summary>
        /// Called when context menu is closed
        /// </summary>
        /// <param name="e"><see cref="RoutedEventArgs"/></param>
        protected override void OnClosed(RoutedEventArgs e)
        {
            // Removes the injected items on close so the menu's own items stay unchanged between
            // openings.
            base.OnClosed(e);
            Items.Remove(_menuItem);
            Items.Remove(_separator);
        }

        /// <summary>
        /// Execute Copy Text Command
        /// </summary>
        private void ExecuteCopyTextCommand()
        {
            // Copies from the element the menu opened on; PlacementTarget must be set when the
            // command runs.
            PlacementTarget.CopyToClipboard();
        }

        /// <summary>
        /// Set up the context menu
        /// </summary>
        private void SetupContextMenu()
        {
            // Clears any earlier injection first, because this runs both on open and on property
            // change.
            Items.Remove(_menuItem);
            Items.Remove(_separator);
            // The copy item is only shown when a header could be set for the current target, and
            // it always goes first.
            if (_menuItem.SetMenuItemHeader(PlacementTarget))
            {
                Items.Insert(0, _menuItem);
                // A separator needs at least one other item after the copy item, and only when sub
                // items are shown.
                if (Items.Count > 1 && AreSubItemsVisible)
                {
                    //will only add separator if we populated either Copy or Copy All and there are other sub items
                    Items.Insert(1, _separator);
                }
            }
            else if (!AreSubItemsVisible)
            {
                // Nothing to copy and no sub items to show means an empty menu, so it closes.
                IsOpen = false;
            }
        }

        /// <summary>
        /// Handles the <see cref="AreSubItemsVisible"/> property changed event
        /// </summary>
        private void HandleAreSubItemsVisibleChanged()
        {
            SetupContextMenu();
        }
    }
}
