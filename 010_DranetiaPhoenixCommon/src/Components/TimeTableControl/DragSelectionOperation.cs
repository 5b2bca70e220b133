/*
 * Drives a rectangular drag-selection over the cells of a TimeTable grid. StartDrag toggles the
 * cell under the pointer and captures the mouse. Each ContinueDrag passes work to an
 * IActionDelayer, which finds the cell under the pointer, or the nearest border cell when the
 * pointer is off the cells, and reselects the rectangle between the start cell and that cell.
 * FinishDrag ends the operation, can undo it, and releases capture. The prior IsSelected of each
 * cell the current rectangle touched, except the start cell, is kept so shrinking or cancelling
 * puts it back. Calls must follow the order StartDrag, ContinueDrag, FinishDrag.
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
    public class DragSelectionOperation
    {
        private readonly TimeTable _sourceControl;
        private DataGridCell _startCell;
        private int _startCellRowIndex;
        private int _startCellColumnIndex;
        private bool _startCellOriginalIsSelected;
        private DataGridCell _endCell;
        /// <summary>
        /// Holds, for the current rectangle only, each touched cell's IsSelected from before the
        /// drag changed it. The start cell never goes in here; its prior value is kept in
        /// _startCellOriginalIsSelected.
        /// </summary>
        private readonly Dictionary<DataGridCell, bool> _originalIsSelected = new Dictionary<DataGridCell, bool>();

        private bool _isFinished;
        /// <summary>
        /// The mouse position, in TimeTable coordinates, at the last applied update; GetClosestCell
        /// uses it to skip small moves.
        /// </summary>
        private Point? _lastMousePositionUpdateSelection;
        /// <summary>
        /// Half of the start cell's smaller side: a 60 by 20 cell gives 10.
        /// </summary>
        private double _dragThreshold;

        public DragSelectionOperation(TimeTable sourceControl)
        {
            _sourceControl = sourceControl;
        }

        /// <summary>
        /// Returns false when the source is null, is not inside a DataGridCell, or the cell has no
        /// valid row or column index; in those cases no state changes.
        /// </summary>
        public bool StartDrag(FrameworkElement originalSource)
        {
            if (originalSource == null)
            {
                return false;
            }

            var cell = originalSource.FindVisualParent<DataGridCell>();
            if (cell == null)
            {
                return false;
            }

            var rowIndex = _sourceControl.GetRowIndex(cell);
            var columnIndex = _sourceControl.GetColumnIndex(cell);
            if (columnIndex == -1 || rowIndex == -1)
            {
                return false;
            }

            _startCell = cell;
            _startCellRowIndex = rowIndex;
            _startCellColumnIndex = columnIndex;
            _isFinished = false;
            _lastMousePositionUpdateSelection = null;
            // Each drag starts with a fresh distance threshold and no remembered position.
            _dragThreshold = Math.Min(_startCell.ActualWidth / 2, _startCell.ActualHeight / 2);

            _startCellOriginalIsSelected = _startCell.IsSelected;
            // The start cell flips at once, and its new state is what the rest of the rectangle
            // copies, so dragging from a selected cell deselects.
            _startCell.IsSelected = !_startCell.IsSelected;

            // SubTree capture keeps mouse events coming to the TimeTable and its children even
            // after the pointer leaves it, which ContinueDrag relies on to reach cells at the
            // edges. A false return comes after the start cell has already been toggled.
            if (Mouse.Capture(_sourceControl, CaptureMode.SubTree))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing after FinishDrag or when the pointer is still over the cell last reached.
        /// The rest runs through selectionDelayer.
        /// </summary>
        public void ContinueDrag(FrameworkElement originalSource, IActionDelayer selectionDelayer, MouseEventArgs e)
        {
            if (originalSource == null || _isFinished)
            {
                return;
            }

            var cell = originalSource.FindVisualParent<DataGridCell>();
            //if it's the last selected cell, return
            if (_endCell != null && cell == _endCell)
            {
                return;
            }

            // The position is read now, in TimeTable coordinates, so the deferred action works
            // with where the pointer was when the event arrived.
            var mousePosition = e.GetPosition(_sourceControl);
            selectionDelayer.Execute(() =>
            {
                // With no cell under the pointer, for example past the grid's edge, the nearest
                // border cell stands in for it.
                if (cell == null)
                {
                    cell = GetClosestCell(mousePosition);
                    if (cell == null || cell == _endCell)
                    {
                        return;
                    }
                }

                UpdateSelection(cell);
                _lastMousePositionUpdateSelection = mousePosition;
            });
        }

        /// <summary>
        /// Returns null when the pointer moved less than _dragThreshold since the last update, or
        /// when no border cell has a size.
        /// </summary>
        private DataGridCell GetClosestCell(Point mousePosition)
        {
            if (_lastMousePositionUpdateSelection.HasValue
                && GetDistance(_lastMousePositionUpdateSelection.Value, mousePosition) < _dragThreshold)
            {
                return null;
            }

            // The pointer and the cell centers are compared in screen coordinates, because the
            // cells sit at different places in the visual tree.
            var mousePositionScreen = _sourceControl.PointToScreen(mousePosition);

            var borderCells = _sourceControl.GetBorderCells().ToList();
            DataGridCell closestCell = null;
            var minDistance = double.MaxValue;
            foreach (var borderCell in borderCells)
            {
                // Cells with zero width or height are skipped, since their centers say nothing
                // about where they are.
                if (borderCell.ActualWidth <= 0 || borderCell.ActualHeight <= 0)
                {
                    continue;
                }

                var centerPoint = borderCell.PointToScreen(
                    new Point(borderCell.ActualWidth / 2, borderCell.ActualHeight / 2));
                var distance = GetDistance(mousePositionScreen, centerPoint);
                if (distance < minDistance)
                {
                    minDistance = distance;
                    closestCell = borderCell;
                }
            }

            return closestCell;
        }

        /// <summary>
        /// Plain Euclidean distance: (0,0) to (3,4) gives 5.
        /// </summary>
        private double GetDistance(Point point1, Point point2)
        {
            return Math.Sqrt(Math.Pow(point1.X - point2.X, 2) + Math.Pow(point1.Y - point2.Y, 2));
        }

        /// <summary>
        /// Repeat calls are ignored. With cancel, every cell goes back to its prior state, the
        /// start cell included; this needs a start cell set by StartDrag. Without cancel, the
        /// selection is kept as it is.
        /// </summary>
        public void FinishDrag(bool cancel = false)
        {
            if (_isFinished)
            {
                return;
            }
            // Capture is released in finally so that the mouse is freed even if restoring a cell
            // throws.
            try
            {
                _isFinished = true;
                if (cancel)
                {
                    RestoreOriginalValues();
                    _startCell.IsSelected = _startCellOriginalIsSelected;
                }

                _startCell = null;
                _startCellRowIndex = -1;
                _startCellColumnIndex = -1;
                _originalIsSelected.Clear();
                _endCell = null;
                _lastMousePositionUpdateSelection = null;
            }
            finally
            {
                Mouse.Capture(null);
            }
        }

        /// <summary>
        /// Clears the dictionary after restoring, so each stored value is applied only once and the
        /// next rectangle records fresh prior values.
        /// </summary>
        public void RestoreOriginalValues()
        {
            foreach (var pair in _originalIsSelected)
            {
                pair.Key.IsSelected = pair.Value;
            }

            _originalIsSelected.Clear();
        }

        /// <summary>
        /// Restores the previous rectangle, then applies the new one. Start (row 3, col 5) and end
        /// (row 1, col 2) give rows 1 to 3 and columns 2 to 5, which is 12 cells, 11 of them
        /// changed besides the start cell.
        /// </summary>
        private void UpdateSelection(DataGridCell endCell)
        {
            if (_isFinished)
            {
                return;
            }

            // Coming back to the start cell undoes the rectangle but leaves the start cell
            // toggled.
            if (_startCell == endCell)
            {
                RestoreOriginalValues();
                _endCell = endCell;
                return;
            }

            var startCellRowIndex = _startCellRowIndex;
            var startCellColumnIndex = _startCellColumnIndex;
            var endCellRowIndex = _sourceControl.GetRowIndex(endCell);
            var endCellColumnIndex = _sourceControl.GetColumnIndex(endCell);
            if (startCellRowIndex == -1 || startCellColumnIndex == -1
                || endCellRowIndex == -1 || endCellColumnIndex == -1)
            {
                return;
            }

            if (startCellRowIndex == endCellRowIndex && startCellColumnIndex == endCellColumnIndex)
            {
                return;
            }

            // The corners are swapped so the loops always run from the smaller index to the
            // larger, whatever direction the drag takes.
            if (endCellRowIndex < startCellRowIndex)
            {
                var tmp = startCellRowIndex;
                startCellRowIndex = endCellRowIndex;
                endCellRowIndex = tmp;
            }

            if (endCellColumnIndex < startCellColumnIndex)
            {
                var tmp = startCellColumnIndex;
                startCellColumnIndex = endCellColumnIndex;
                endCellColumnIndex = tmp;
            }

            // Cells dropped from a shrinking rectangle get their old state back here, before the
            // new rectangle is set.
            RestoreOriginalValues();

            for (var rowIndex = startCellRowIndex; rowIndex <= endCellRowIndex; rowIndex++)
            {
                for (var columnIndex = startCellColumnIndex; columnIndex <= endCellColumnIndex; columnIndex++)
                {
                    var cell = _sourceControl.GetCell(rowIndex, columnIndex);
                    if (cell != null && cell != _startCell)
                    {
                        // The dictionary is empty after the restore above, so this records each
                        // cell's state from before this drag touched it.
                        if (!_originalIsSelected.ContainsKey(cell))
                        {
                            _originalIsSelected.Add(cell, cell.IsSelected);
                        }

                        // Cells for which GetCell returns null are skipped.
                        cell.IsSelected = _startCell.IsSelected;
                    }
                }
            }

            _endCell = endCell;
        }
    }
}
