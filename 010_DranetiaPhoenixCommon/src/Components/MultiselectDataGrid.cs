/*
 * Data grid that, in Extended mode with no Shift, Ctrl or Alt key held, rewrites selection changes
 * that only add items. OnSelectionChanged records which items should end up selected.
 * OnSelectedCellsChanged then queues a dispatcher action that clears the selection and reselects
 * those items one by one. The _correctionPending flag lets the events raised by that rewrite pass
 * straight to the base class.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Instrumentation.Dispatcher;

namespace Dranetia.Phoenix.Common.Components
{
    public class MultiselectDataGrid : DataGrid
    {
        /// <summary>
        /// Items to reselect; filled by OnSelectionChanged and emptied by the queued action.
        /// </summary>
        private readonly IList _correctedSelection = new ArrayList();
        /// <summary>
        /// True from queuing the rewrite until it finishes; while set, both overrides defer to base
        /// and record nothing, so the rewrite does not correct itself.
        /// </summary>
        private bool _correctionPending;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (_correctionPending)
            {
                base.OnSelectionChanged(e);
                return;
            }

            if (!UseCustomSelectionLogic())
            {
                base.OnSelectionChanged(e);
                return;
            }

            // Only pure additions are corrected; a change that also removes items goes straight to
            // base.
            if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
            {
                // Example: with A, B and C selected and D added, SelectedItems holds 4 and
                // AddedItems 1, so A, B and C are recorded and D is left out on reselection.
                if (SelectedItems.Count > e.AddedItems.Count)
                {
                    foreach (var item in SelectedItems)
                    {
                        if (!e.AddedItems.Contains(item))
                        {
                            _correctedSelection.Add(item);
                        }
                    }
                }
                else if (e.AddedItems.Count == 1)
                {
                    // We're making a simple selection of one item, so don't
                    // try to update the selection!  Doing so will eat the
                    // click event and prevent the item from opening in
                    // DataGridExamDefinitions.
                }
                else
                {
                    // Several items added with nothing else selected: only the first added item is
                    // recorded.
                    _correctedSelection.Add(e.AddedItems[0]);
                }
                Log.DebugFormat2("SelectedItems={0}. CorrectedSelectedItems={1}", SelectedItems.Count, _correctedSelection.Count);
            }

            base.OnSelectionChanged(e);
        }

        protected override void OnSelectedCellsChanged(SelectedCellsChangedEventArgs e)
        {
            // Acts only when a recorded selection is waiting; otherwise the notification passes to
            // base.
            if (_correctionPending || _correctedSelection.Count == 0)
            {
                base.OnSelectedCellsChanged(e);
                return;
            }

            _correctionPending = true;

            // Queued on this grid's Dispatcher so the rewrite runs later, not inside the current
            // selection change.
            DispatcherWrapper.InvokeAsync(() =>
            {
                UnselectAllCells();

                SelectedItems.Clear();

                foreach (var item in _correctedSelection)
                {
                    SelectHelper(item);
                }

                _correctedSelection.Clear();

                _correctionPending = false;
            },
            Dispatcher);
        }

        /// <summary>
        /// Adds the item to SelectedItems, then focuses the first cell of its row. Under
        /// virtualization the row or cell may not exist yet, so each lookup retries after
        /// ScrollIntoView or ApplyTemplate; if it is still missing, the method logs and stops,
        /// leaving the item selected but unfocused.
        /// </summary>
        private void SelectHelper(object item)
        {
            SelectedItems.Add(item);

            var row = ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            if (row == null)
            {
                ScrollIntoView(item);
                row = ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                if (row == null)
                {
                    Log.DebugFormat1("Unable to locate DataGridRow for {0}", item);
                    return;
                }
            }

            var presenter = row.FindVisualChildren<DataGridCellsPresenter>()?.FirstOrDefault();
            if (presenter == null)
            {
                row.ApplyTemplate();
                presenter = row.FindVisualChildren<DataGridCellsPresenter>()?.FirstOrDefault();
                if (presenter == null)
                {
                    Log.DebugFormat1("Unable to locate DataGridCellsPresenter for {0}", item);
                    return;
                }
            }

            var index = 0; // just the first cell in a row?
            var cell = presenter.ItemContainerGenerator.ContainerFromIndex(index) as DataGridCell;
            if (cell == null)
            {
                ScrollIntoView(row, Columns[index]);
                cell = presenter.ItemContainerGenerator.ContainerFromIndex(index) as DataGridCell;
                if (cell == null)
                {
                    Log.DebugFormat1("Unable to locate DataGridCell for {0}", item);
                    return;
                }
            }
            cell.Focus();
        }

        private bool UseCustomSelectionLogic()
        {
            // Any mode other than Extended, or a Shift, Ctrl or Alt key held at the moment of the
            // event, leaves selection to the base DataGrid.
            if (SelectionMode != DataGridSelectionMode.Extended)
            {
                return false;
            }
            if (Keyboard.IsKeyDown(Key.LeftShift) ||
                Keyboard.IsKeyDown(Key.RightShift) ||
                Keyboard.IsKeyDown(Key.LeftCtrl) ||
                Keyboard.IsKeyDown(Key.RightCtrl) ||
                Keyboard.IsKeyDown(Key.LeftAlt) ||
                Keyboard.IsKeyDown(Key.RightAlt))
            {
                return false; // user is doing multiple selection
            }

            return true;
        }
    }
}
