namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Where a cell sits in its monitor's layout grid (120 by 120 units): first row and column
    /// and how many it spans.
    /// </summary>
    public class CellLayoutModel
    {
        public int Row { get; set; }

        public int RowSpan { get; set; }

        public int Column { get; set; }

        public int ColumnSpan { get; set; }
    }
}
