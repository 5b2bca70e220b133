/*
 * A one-way WPF binding converter that turns an enum value into its description and returns null
 * for null or non-enum input. If the description is null and ReturnKeyIfMissingValue is true, it
 * returns the value's resource manager key instead.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using Dranetia.Phoenix.Common.Extensions;

namespace SyreVik.Utils
{
    public class EnumValueToDescriptionConverter : IValueConverter
    {
        public bool ReturnKeyIfMissingValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return null;
            }

            if (!(value is Enum))
            {
                return null;
            }

            var val = value as Enum;
            var description = val.GetDescription();

            if (description != null || !ReturnKeyIfMissingValue)
            {
                return description;
            }

            return val.GetResourceManagerKey();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            // Converting back to the enum isn't supported, so a TwoWay binding throws here.
            throw new NotImplementedException();
        }
    }
}
