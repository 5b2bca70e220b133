/*
 * Formats an export size estimate for display, adding a ">" marker when the estimate is a lower
 * bound. Convert validates the two bound values and reads them. It then passes the size to the
 * static ExportEstimateSizeToString, which scales it to MB or GB and rounds it.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Converters
{
    public class ExportEstimateSizeToStringConverter : ConverterBase, IMultiValueConverter
    {
        public ExportEstimateSizeToStringConverter()
        {
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (!Validate(values, 2))
            {
                return null;
            }

            try
            {
                // values[0] is the size and values[1] the greater-than flag. If either conversion
                // fails, the exception is logged and Binding.DoNothing is returned.
                var size = System.Convert.ToInt32(values[0]);

                // A size of zero shows the unknown-size text rather than "0 MB".
                if (size == 0)
                {
                    return PhoenixStrings.ExportEstimateSizeUnknown;
                }

                var greaterThan = System.Convert.ToBoolean(values[1]);
                var formattedSize = ExportEstimateSizeToString(size);

                return greaterThan ? $"(>{formattedSize})" : $"({formattedSize})";
            }
            catch (Exception ex)
            {
                Log.WarnException(ex);
                return Binding.DoNothing;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public static string ExportEstimateSizeToString(int value)
        {
            // Dividing by 1024 gives the MB figure, so the input is taken to be in KB. At 1024 MB
            // or more it is divided again and labelled GB.
            float newSize = value / 1024f;
            string label = "MB";
            if (newSize >= 1024)
            {
                newSize = newSize / 1024;
                label = "GB";
            }
            // Below 10, one decimal is kept: 5000 gives 4.8828, shown as "4.9 MB". From 10 up to
            // 100 the value is rounded up: 20000 gives 19.53, shown as "20 MB".
            if (newSize < 10)
            {
                return string.Format("{0} {1}", Math.Round(newSize, 1), label);
            }
            else if (newSize >= 10 && newSize < 100)
            {
                    return string.Format("{0} {1}", Math.Ceiling(newSize), label);
            }

            //Find the Significant figure
            float lesserDigits = 10;
            // At 100 or more, the loop runs (digit count - 2) times, each pass rounding up at the
            // next power of ten, which leaves two significant figures. For 150000, the value
            // 146.48 has three digits, so there is one pass: ceil(14.648) = 15, times 10 = 150,
            // shown as "150 MB".
            string scratch = ((int)newSize).ToString();
            for (int i = 0; i < scratch.Length - 2; i++)
            {
                newSize = (int)Math.Ceiling(newSize / lesserDigits);
                newSize = (int)newSize * lesserDigits;
                lesserDigits *= 10;
            }
            return string.Format("{0} {1}", newSize, label);
        }
    }
}
