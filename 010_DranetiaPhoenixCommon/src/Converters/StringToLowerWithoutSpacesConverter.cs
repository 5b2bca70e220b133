/*
 * Normalises a string by trimming it, lowercasing it with the invariant culture and replacing each
 * inner space with SpaceReplacement. With "-", " My Camera Name " becomes "my-camera-name".
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Converters
{
    public class StringToLowerWithoutSpacesConverter : IValueConverter
    {
        /// <summary>
        /// Defaults to empty, so spaces are removed outright.
        /// </summary>
        public string SpaceReplacement { get; set; }

        public StringToLowerWithoutSpacesConverter()
        {
            SpaceReplacement = string.Empty;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            String converted = null;
            var s = value as string;

            // Non-strings, empty strings and whitespace-only strings yield null. Only the space
            // character is replaced, so tabs stay.
            if (s != null && !s.IsNullOrWhitespace())
            {
                converted = s.Trim()
                        .ToLowerInvariant()
                        .Replace(" ", SpaceReplacement);
            }

            return converted;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
