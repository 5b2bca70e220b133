/*
 * Divides its area into a fixed 120-by-120 lattice of rows and columns so children can be placed
 * by cell index. Each measure pass sets CellWidth and CellHeight to the available size split 120
 * ways. Changing CellSizeType switches every row and column between equal star sizing and bindings
 * to those two properties.
 */
using System.Windows;
using System.Windows.Controls;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components
{
    public class CellGrid : Grid
    {
        /// <summary>
        /// Count of rows and also of columns; the constructor and MeasureOverride both use it, so
        /// changing it rescales every cell.
        /// </summary>
        public const int LAYOUT_GRID_SIZE = 120;
        /// <summary>
        /// Set once the constructor has added all definitions; UpdateCellSizing returns early
        /// before then.
        /// </summary>
        private readonly bool _cellsInitialized;

        public static readonly DependencyProperty CellWidthProperty =
            DependencyProperty.Register
            (
                "CellWidth",
                typeof(double),
                typeof(CellGrid),
                new FrameworkPropertyMetadata(0.0)
            );
        public static readonly DependencyProperty CellHeightProperty =
            DependencyProperty.Register
            (
                "CellHeight",
                typeof(double),
                typeof(CellGrid),
                new FrameworkPropertyMetadata(0.0)
            );
        public static readonly DependencyProperty CellSizeTypeProperty =
            DependencyProperty.Register
            (
                "CellSizeType",
                typeof(GridUnitType),
                typeof(CellGrid),
                new FrameworkPropertyMetadata(GridUnitType.Star, CellSizeTypePropertyChanged)
            );

        public CellGrid()
        {
            int x = LAYOUT_GRID_SIZE;

            // The post-decrement test sees x from 120 down to 1, so the loop runs exactly
            // LAYOUT_GRID_SIZE times and adds one row and one column per pass; new definitions
            // keep the Grid default of one star each.
            while (x-- > 0)
            {
                RowDefinitions.Add(new RowDefinition());
                ColumnDefinitions.Add(new ColumnDefinition());
            }
            _cellsInitialized = true;
        }

        /// <summary>
        /// Reapplies sizing to every existing row and column; in this class it is called only from
        /// the CellSizeType change callback.
        /// </summary>
        private void UpdateCellSizing()
        {
            if (!_cellsInitialized)
            {
                return;
            }
            
            foreach (RowDefinition def in RowDefinitions)
            {
                // Star gives each row an equal 1/120 share of the height; any other unit binds the
                // row's Height to CellHeight through the CreateBindingForProperty extension, with
                // this grid as source.
                if (CellSizeType == GridUnitType.Star)
                {
                    def.Height = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    def.CreateBindingForProperty(RowDefinition.HeightProperty, "CellHeight", this);
                }
            }
            foreach (ColumnDefinition def in ColumnDefinitions)
            {
                if (CellSizeType == GridUnitType.Star)
                {
                    def.Width = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    def.CreateBindingForProperty(ColumnDefinition.WidthProperty, "CellWidth", this);
                }
            }
        }

        /// <summary>
        /// Runs before the base grid measures its rows, so bound definitions see the new sizes in
        /// the same pass; e.g. a 1200 by 600 constraint gives CellWidth 10 and CellHeight 5, and
        /// 120 rows of 5 fill exactly 600.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            // Precalculate these variables so that when the cell sizes are directly bound to
            // either CellWidth or CellHeight, we have a value to start with.
            CellWidth = constraint.Width / LAYOUT_GRID_SIZE;
            CellHeight = constraint.Height / LAYOUT_GRID_SIZE;

            return base.MeasureOverride(constraint);
        }

        public double CellWidth
        {
            get { return (double)GetValue(CellWidthProperty); }
            set { SetValue(CellWidthProperty, value); }
        }

        public double CellHeight
        {
            get { return (double)GetValue(CellHeightProperty); }
            set { SetValue(CellHeightProperty, value); }
        }

        /// <summary>
        /// The callback fires only on an actual change of value, so a grid left at the default Star
        /// never calls UpdateCellSizing.
        /// </summary>
        private static void CellSizeTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CellGrid grid)
            {
                grid.UpdateCellSizing();
            }
        }

        public GridUnitType CellSizeType
        {
            get { return (GridUnitType)GetValue(CellSizeTypeProperty); }
            set { SetValue(CellSizeTypeProperty, value); }
        }
    }
}
