/*
 * Maps a CounterAnalyticType value to its localized line label from PhoenixStrings for display.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Converters
{
    public class EnumToFriendlyStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other input goes to the debug log and returns Binding.DoNothing, so the target
            // property keeps its current value. That covers null, other enum types and a
            // CounterAnalyticType number with no case.
            if (value is CounterAnalyticType)
            {
                switch ((CounterAnalyticType)value)
                {
                    case CounterAnalyticType.BiDirectional:
                        return PhoenixStrings.CounterAnalyticBiDirectionalLineLabel;
                    case CounterAnalyticType.OmniDirectional:
                        return PhoenixStrings.CounterAnalyticOmniDirectionalLineLabel;
                    case CounterAnalyticType.UniDirectional:
                        return PhoenixStrings.CounterAnalyticUniDirectionalLineLabel;
                    default:
                        break;
                }
            }
            Log.Debug($"{value} not found.");
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
