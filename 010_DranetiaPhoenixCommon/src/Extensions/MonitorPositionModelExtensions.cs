using Dranetia.Phoenix.Common.Model;
using System.Linq;
using System.Windows;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class MonitorPositionModelExtensions
    {
        #region Constants
        /// <summary>
        /// Cell coordinates are in a 120 by 120 grid unit space; dividing by these maps a cell
        /// position to a fraction of the monitor size.
        /// </summary>
        private static readonly int CellWidth = 120;
        private static readonly int CellHeight = 120;
        #endregion Constants

        /// <summary>
        /// Finds the center of a <see cref="MonitorPositionModel"/>.
        /// </summary>
        /// <param name="monitorPositionModel">The <see cref="MonitorPositionModel"/> to find the center.</param>
        /// <returns>A <see cref="Point"/> with the center of a <see cref="MonitorPositionModel"/>.</returns>
        public static Point FindCenter(this MonitorPositionModel monitorPositionModel)
        {
            var point = new Point();

            if (monitorPositionModel == null)
                return point;

            // Integer division applies if Width and Height are integral, rounding odd sizes down;
            // for example Left 10 and Width 101 give X 60.
            point.X = monitorPositionModel.Left + monitorPositionModel.Width / 2;
            point.Y = monitorPositionModel.Top + monitorPositionModel.Height / 2;

            return point;
        }

        /// <summary>
        /// Finds the center of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.
        /// </summary>
        /// <param name="monitorPositionModel">The <see cref="MonitorPositionModel"/> to find the center.</param>
        /// <param name="monitorCellModel">The <see cref="MonitorCellModel"/> to find the center.</param>
        /// <returns>A <see cref="Point"/> of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.</returns>
        public static Point FindCenter(this MonitorPositionModel monitorPositionModel, MonitorCellModel monitorCellModel)
        {
            var point = new Point();

            if (monitorPositionModel == null || monitorCellModel == null)
                return point;

            // The cell's vertical midpoint in grid units is Row plus half of RowSpan. For example,
            // Row 0 and RowSpan 60 give 30, which is 0.25 of the height, so a 400-high monitor at
            // Top 100 gives 200.
            double y = monitorCellModel.CellLayout.Row + monitorCellModel.CellLayout.RowSpan / 2.0;
            y /= CellHeight;
            // Rounding before converting to int avoids truncation bias, so fractional pixel
            // results snap to the nearest whole coordinate.
            int top = (int)System.Math.Round(monitorPositionModel.Height * y + monitorPositionModel.Top);

            double x = monitorCellModel.CellLayout.Column + monitorCellModel.CellLayout.ColumnSpan / 2.0;
            x /= CellWidth;
            int left = (int)System.Math.Round(monitorPositionModel.Width * x + monitorPositionModel.Left);

            point = new Point(left, top);
            return point;
        }

        /// <summary>
        /// Finds the center right of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.
        /// </summary>
        /// <param name="monitorPositionModel">The <see cref="MonitorPositionModel"/> to find the center right.</param>
        /// <param name="monitorCellModel">The <see cref="MonitorCellModel"/> to find the center right.</param>
        /// <returns>A <see cref="Point"/> of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.</returns>
        public static Point FindRight(this MonitorPositionModel monitorPositionModel, MonitorCellModel monitorCellModel)
        {
            var point = new Point();

            if (monitorPositionModel == null || monitorCellModel == null)
                return point;

            double y = monitorCellModel.CellLayout.Row + monitorCellModel.CellLayout.RowSpan / 2.0;
            y /= CellHeight;
            int top = (int)System.Math.Round(monitorPositionModel.Height * y + monitorPositionModel.Top);

            // The full ColumnSpan gives the cell's right edge; Column 60 and ColumnSpan 60 reach
            // 1.0 of the width.
            double x = monitorCellModel.CellLayout.Column + monitorCellModel.CellLayout.ColumnSpan;
            x /= CellWidth;
            int left = (int)System.Math.Round(monitorPositionModel.Width * x + monitorPositionModel.Left);

            point = new Point(left, top);
            return point;
        }

        /// <summary>
        /// Finds the center left of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.
        /// </summary>
        /// <param name="monitorPositionModel">The <see cref="MonitorPositionModel"/> to find the center left.</param>
        /// <param name="monitorCellModel">The <see cref="MonitorCellModel"/> to find the center left.</param>
        /// <returns>A <see cref="Point"/> of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.</returns>
        public static Point FindLeft(this MonitorPositionModel monitorPositionModel, MonitorCellModel monitorCellModel)
        {
            var point = new Point();

            if (monitorPositionModel == null || monitorCellModel == null)
                return point;

            double y = monitorCellModel.CellLayout.Row + monitorCellModel.CellLayout.RowSpan / 2.0;
            y /= CellHeight;
            int top = (int)System.Math.Round(monitorPositionModel.Height * y + monitorPositionModel.Top);

            // Only the Column offset is used, so the point lies on the cell's left edge at its
            // vertical middle.
            double x = monitorCellModel.CellLayout.Column;
            x /= CellWidth;
            int left = (int)System.Math.Round(monitorPositionModel.Width * x + monitorPositionModel.Left);

            point = new Point(left, top);
            return point;
        }

        /// <summary>
        /// Finds the center top of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.
        /// </summary>
        /// <param name="monitorPositionModel">The <see cref="MonitorPositionModel"/> to find the center top.</param>
        /// <param name="monitorCellModel">The <see cref="MonitorCellModel"/> to find the center top.</param>
        /// <returns>A <see cref="Point"/> of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.</returns>
        public static Point FindTop(this MonitorPositionModel monitorPositionModel, MonitorCellModel monitorCellModel)
        {
            var point = new Point();

            if (monitorPositionModel == null || monitorCellModel == null)
                return point;

            // Only the Row offset is used, so the point lies on the cell's top edge at its
            // horizontal middle.
            double y = monitorCellModel.CellLayout.Row;
            y /= CellHeight;
            int top = (int)System.Math.Round(monitorPositionModel.Height * y + monitorPositionModel.Top);

            double x = monitorCellModel.CellLayout.Column + monitorCellModel.CellLayout.ColumnSpan / 2.0;
            x /= CellWidth;
            int left = (int)System.Math.Round(monitorPositionModel.Width * x + monitorPositionModel.Left);

            point = new Point(left, top);
            return point;
        }

        /// <summary>
        /// Finds the center bottom of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.
        /// </summary>
        /// <param name="monitorPositionModel">The <see cref="MonitorPositionModel"/> to find the center bottom.</param>
        /// <param name="monitorCellModel">The <see cref="MonitorCellModel"/> to find the center bottom.</param>
        /// <returns>A <see cref="Point"/> of a <see cref="MonitorPositionModel"/> and <see cref="MonitorCellModel"/>.</returns>
        public static Point FindBottom(this MonitorPositionModel monitorPositionModel, MonitorCellModel monitorCellModel)
        {
            var point = new Point();

            if (monitorPositionModel == null || monitorCellModel == null)
                return point;

            // The full RowSpan gives the cell's bottom edge.
            double y = monitorCellModel.CellLayout.Row + monitorCellModel.CellLayout.RowSpan;
            y /= CellHeight;
            int top = (int)System.Math.Round(monitorPositionModel.Height * y + monitorPositionModel.Top);

            double x = monitorCellModel.CellLayout.Column + monitorCellModel.CellLayout.ColumnSpan / 2.0;
            x /= CellWidth;
            int left = (int)System.Math.Round(monitorPositionModel.Width * x + monitorPositionModel.Left);

            point = new Point(left, top);
            return point;
        }

        /// <summary>
        /// Finds the closest <see cref="MonitorCellModel"/> to a <see cref="MonitorPositionModel"/>.
        /// </summary>
        /// <param name="monitorPositionModel">The <see cref="MonitorPositionModel"/> to search for the closest
        /// <see cref="MonitorCellModel"/>.</param>
        /// <param name="point">The <see cref="Point"/> to search for the closest <see cref="MonitorCellModel"/>.</param>
        /// <param name="left">Optional: see <see cref="FindLeft(MonitorPositionModel, MonitorCellModel)"/>.</param>
        /// <param name="top">Optional: see <see cref="FindTop(MonitorPositionModel, MonitorCellModel)"/>.</param>
        /// <param name="right">Optional: see <see cref="FindRight(MonitorPositionModel, MonitorCellModel)"/>.</param>
        /// <param name="bottom">Optional: see <see cref="FindBottom(MonitorPositionModel, MonitorCellModel)"/>.</param>
        /// <param name="ignoreSelectedCell">Optional for ignoring currently selected <see cref="MonitorCellModel"/>s.</param>
        /// <returns>The closest <see cref="MonitorCellModel"/> to a <see cref="MonitorPositionModel"/>.</returns>
        public static MonitorCellModel FindClosestMonitorCell(this MonitorPositionModel monitorPositionModel, Point point, bool? left = null, bool? top = null, bool? right = null, bool? bottom = null, bool ignoreSelectedCell = true)
        {
            MonitorCellModel closestCell = null;

            // The origin point (0,0) is treated as no point, so a real click exactly at the origin
            // finds nothing.
            if (monitorPositionModel == null || point == default(Point))
                return closestCell;

            // Only the first flag set to true is used, in the order left, top, right, bottom; with
            // none set, cell centers are compared.
            System.Func<MonitorPositionModel, MonitorCellModel, Point> pointFunc = FindCenter;
            if (left.HasValue && left.Value == true)
            {
                pointFunc = FindLeft;
            }
            else if (top.HasValue && top.Value == true)
            {
                pointFunc = FindTop;
            }
            else if (right.HasValue && right.Value == true)
            {
                pointFunc = FindRight;
            }
            else if (bottom.HasValue && bottom.Value == true)
            {
                pointFunc = FindBottom;
            }

            // FirstOrDefault returns null when every cell is excluded or the monitor
            // has no cells, like the FirstOrDefault used for monitor positions. Squared distance
            // gives the same order as true distance without a square root.
            closestCell = monitorPositionModel.Monitor.Cells.Where(c => !ignoreSelectedCell || !c.IsSelected).OrderBy(cell => point.SquaredDistanceTo(pointFunc(monitorPositionModel, cell))).FirstOrDefault();
            return closestCell;
        }
    }
}
