/*
 * Turns a vertex position, a drag point size and an extra offset into the coordinate of the drag
 * point's leading edge, so the point sits centred on the vertex.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
	public class DragPointPositionConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			var v = 0;
			var peakValuePosition = values.ExtractValue(v++, -1.0);
			var pointSize = values.ExtractValue(v++, -1.0);
			var peakOffset = values.ExtractValue(v++, 0.0);

			// Example: position 100, size 10, offset 2 gives 100 - (5 + 2) = 93. A negative
			// position or a non-positive size returns Binding.DoNothing, so the target keeps its
			// value.
			if ((peakValuePosition >= 0.0) && (pointSize > 0.0))
			{
				var centeredPointOffset = (pointSize/2) + peakOffset;
				//the drag point is positioned on vertices, this position needs to be adjusted
				return peakValuePosition - centeredPointOffset;
			}

			return Binding.DoNothing;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
