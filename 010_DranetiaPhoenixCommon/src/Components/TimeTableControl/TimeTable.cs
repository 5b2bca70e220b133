/*
 * Makes a cell-selection DataGrid paint with the mouse by routing preview mouse and key events to
 * a DragSelectionOperation. A left press starts a new operation and keeps it only if the operation
 * accepts the pressed element. Moves made with the button held continue that operation through one
 * shared delayer. Releasing the button finishes the drag, while Escape or a lost capture finishes
 * it cancelled. Row and display-column lookups map between cells and grid positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Threading;

namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    /// <summary>
    /// A week grid of time cells (rows are days, columns are time units). Pressing a cell toggles
    /// it, and dragging from it sets every cell of the rectangle to the same state; Escape or a
    /// lost capture undoes the drag.
    /// </summary>
    public class TimeTable : DataGrid
    {
        /// <summary>
        /// One delayer is shared by every ContinueDrag call; it is stopped when the control unloads
        /// and whenever a drag ends.
        /// </summary>
        private readonly IActionDelayer _selectionDelayer = new ActionDelayer(TimeSpan.FromMilliseconds(10), true);
        /// <summary>
        /// Null whenever no drag is in progress.
        /// </summary>
        private DragSelectionOperation _dragOperation;

        public TimeTable()
        {
            SelectionUnit = DataGridSelectionUnit.Cell;
            SelectionMode = DataGridSelectionMode.Extended;
            Unloaded += (s, e) => _selectionDelayer.Stop();
        }

        /// <summary>
        /// Returns -1 when the cell has no row ancestor, or when the generator does not know that
        /// row.
        /// </summary>
        public int GetRowIndex(DataGridCell cell)
        {
            var row = cell.FindVisualParent<DataGridRow>();
            return row == null ? -1 : ItemContainerGenerator.IndexFromContainer(row);
        }

        /// <summary>
        /// This is DisplayIndex, the on-screen column order, which is the same index GetCell looks
        /// columns up by.
        /// </summary>
        public int GetColumnIndex(DataGridCell cell)
        {
            return cell.Column?.DisplayIndex ?? -1;
        }

        /// <summary>
        /// The cell at the given row and display column, or null when it is not generated.
        /// </summary>
        public DataGridCell GetCell(int rowIndex, int columnIndex)
        {
            // ContainerFromIndex gives null for rows that are not generated, for example rows
            // virtualized away, so such cells come back null.
            var row = ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
            var column = Columns.FirstOrDefault(c => c.DisplayIndex == columnIndex);
            return row == null || column == null ? null : column.GetCellContent(row)?.Parent as DataGridCell;
        }

        /// <summary>
        /// The cells of the first and last rows and columns.
        /// </summary>
        public IEnumerable<DataGridCell> GetBorderCells()
        {
            // For example, a grid with 7 rows and 24 columns visits all 168 positions but yields
            // only 58 cells: rows 0 and 6 in full (24 + 24), plus columns 0 and 23 of rows 1 to 5
            // (5 + 5). It yields fewer when some cells are not generated.
            var lastRow = Items.Count - 1;
            var lastColumn = Columns.Count - 1;
            for (var row = 0; row <= lastRow; row++)
            {
                for (var column = 0; column <= lastColumn; column++)
                {
                    if (row == 0 || row == lastRow || column == 0 || column == lastColumn)
                    {
                        var cell = GetCell(row, column);
                        if (cell != null)
                        {
                            yield return cell;
                        }
                    }
                }
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // An operation that is still open is finished before the new one replaces it.
            _dragOperation?.FinishDrag();
            var operation = new DragSelectionOperation(this);
            // The press is marked handled only when StartDrag accepts its source, which keeps the
            // DataGrid's own selection from acting on it; any other press passes through
            // untouched.
            if (operation.StartDrag(e.OriginalSource as FrameworkElement))
            {
                _dragOperation = operation;
                e.Handled = true;
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            // Moves made without the left button pressed are ignored, so the rectangle only grows
            // during a real drag.
            if (_dragOperation != null && e.LeftButton == MouseButtonState.Pressed)
            {
                _dragOperation.ContinueDrag(e.OriginalSource as FrameworkElement, _selectionDelayer, e);
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            // This runs on every left release, with or without a drag; with no drag open, EndDrag
            // only stops the delayer.
            EndDrag(false);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Escape && _dragOperation != null)
            {
                EndDrag(true);
                e.Handled = true;
            }
        }

        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            EndDrag(true);
        }

        private void EndDrag(bool cancel)
        {
            // The field is cleared before FinishDrag, so if finishing causes a re-entrant EndDrag
            // (for example through a capture change), that call finds no operation and does not
            // finish it twice.
            var operation = _dragOperation;
            _dragOperation = null;
            _selectionDelayer.Stop();
            operation?.FinishDrag(cancel);
        }
    }
}
