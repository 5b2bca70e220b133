namespace Dranetia.Phoenix.Shared.EventViewer.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// WrapJustOneMinWidth must stay below WrapNoneMinWidth, or ONE can never be returned.
    /// </summary>
    internal class EventControlWrappingConverter : IValueConverter
    {
        public double WrapNoneMinWidth { get; set; } = WRAP_NONE_MIN_WIDTH;

        public double WrapJustOneMinWidth { get; set; } = WRAP_ONE_MIN_WIDTH;

        private const double WRAP_NONE_MIN_WIDTH = 460;
        private const double WRAP_ONE_MIN_WIDTH = 350;

        /// <inheritdoc />
        /// <summary>
        /// Compute the largest width for the title (date row) of the tiles, compares to various widths and determines whether or not to
        /// wrap/split or not.  Offset that observed grid width by some amount since it does not "fill" the intended
        /// width of the grid -- i.e. it's just the text it needs -- not the full grid width in some instances.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            const double offset = 15.0;
            // Value must be a boxed double; any other type throws InvalidCastException.
            double width = (double)value;
            // Example with the defaults: 470 becomes 455, which gives ONE. 360 becomes 345, which
            // gives ALL. 480 becomes 465, which gives NONE.
            double compactGridWidth = width - offset;
            if (compactGridWidth < this.WrapJustOneMinWidth)
            {
                return ItemsToWrap.ALL;
            }

            if (compactGridWidth < this.WrapNoneMinWidth)
            {
                return ItemsToWrap.ONE;
            }

            return ItemsToWrap.NONE;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
