using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// Height is the horizontal padding plus font size, multiplied by the line count: padding 4 and
    /// 4, font 12, 3 lines gives 60.
    /// </summary>
    public class AnimationExpanderSizeConverter : IMultiValueConverter
    {
        /// <summary>
        ///     The cintainer size, item padding, font size and number of lines to determine how large to make the expander.
        /// </summary>
        /// <param name="values">
        ///     0 Thickness 
        ///     1 double: font size, 
        /// </param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Missing or mismatched values fall back to the given defaults, so any absent input
            // makes the result zero or padding-free.
            var padding = values.ExtractValue(0, default(Thickness));
            var paddingTotal = padding.Left + padding.Right;

            var fontSize = values.ExtractValue(1, 0d);

            var numberOfLines = values.ExtractValue(2, 0d);

            return (paddingTotal + fontSize) * numberOfLines;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new Exception("Not implemented");
        }
    }
}
