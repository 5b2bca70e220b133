/*
 * Turns an enum value, or a sequence of enum values, into localized description text. Convert
 * sends a single value to GetDescription and a sequence to TranslateEnums, which calls
 * GetDescription for each item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Converters
{
    public class EnumValueToDescriptionConverter : IValueConverter
    {
        /// <summary>
        /// When true, an enum with no localized description yields its resource manager key instead
        /// of null.
        /// </summary>
        public bool ReturnKeyIfMissingValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            if (value == null)
                return null;

            var enumType = value as Enum;
            if (enumType != null)
                return GetDescription(enumType);

            // A string also implements IEnumerable, but its chars are not Enum, so TranslateEnums
            // yields an empty sequence for it.
            var enumerable = value as IEnumerable;
            if (enumerable != null)
                return TranslateEnums(enumerable);

            return null;
        }

        private string GetDescription(Enum ev)
        {
            var description = ev.GetLocalizedDescription();

            if (description != null || !ReturnKeyIfMissingValue)
            {
                return description;
            }

            return ev.GetResourceManagerKey();
        }

        private IEnumerable<string> TranslateEnums(IEnumerable enumerable)
        {
            var enumerator = enumerable.GetEnumerator();

            // Only the first item is checked for Enum. An empty sequence, or one starting with a
            // non-Enum, gives no descriptions. The sequence is lazy, so descriptions are computed
            // when the target enumerates it.
            if (!enumerator.MoveNext() || !(enumerator.Current is Enum))
                yield break;

            do
            {
                yield return GetDescription(enumerator.Current as Enum);

            } while (enumerator.MoveNext());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new NotImplementedException();
        }
    }
}
