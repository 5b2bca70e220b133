/*
 * Returns the cell's column header read as an integer, modulo 4, for use as a quarter-hour index.
 * Header "13" gives 1. An unset value, a value that is not a cell, a cell with no column, or a
 * header that does not parse all give 0.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.TimeTableControl
{
    public class TimeTableCellToHourQuarterIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == DependencyProperty.UnsetValue)
            {
                return 0;
            }

            var cell = value as DataGridCell;
            if (cell?.Column != null)
            {
                int.TryParse(cell.Column.Header.ToString(), out var column);
                return column % 4;
            }

            return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws, because the converter runs one way only.
            throw new NotImplementedException();
        }
    }
}
