using System;
using System.Windows;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class ConverterExtensions
    {
        /// <summary>
        /// Extract a value from the <paramref name="values"/> array of the given type <typeparamref name="T"/>.
        /// </summary>
        /// <param name="values">An array of objects.</param>
        /// <param name="index">The index to cast as type T.</param>
        /// <returns>The cast value at <c>index</c> if it exists and can
        /// be cast as type <typeparamref name="T"/>. Otherwise returns <paramref name="defaultValue"/>.</returns>
        public static T ExtractValue<T>(this object[] values, int index, T defaultValue)
        {
            // A null array throws NullReferenceException here rather than returning the default;
            // an index outside the array returns the default.
            if (index >= 0 && values.Length > 0 && index <= values.Length - 1)
            {
                // Conversion failures in the single-value overload are rethrown, so the default is
                // returned only for a missing, null or unset value.
                return ExtractValue(values[index], defaultValue);
            }
            return defaultValue;
        }

        /// <summary>
        /// Extract a value from the <paramref name="values"/> array of the given type <typeparamref name="T"/>.
        /// </summary>
        /// <param name="values">An array of objects.</param>
        /// <param name="index">The index to cast as type T.</param>
        /// <returns>The cast value at <c>index</c> if it exists and can
        /// be cast as type <typeparamref name="T"/>.</returns>
        /// <exception cref="IndexOutOfRangeException">Thrown if the <c>index</c> is less than 0
        /// or greater than the last item index of the <paramref name="values"/> array.</exception>
        /// <exception cref="InvalidCastException">Thrown if the value is null or unset.</exception>
        /// <exception cref="InvalidCastException">Thrown if the object at <c>index</c> cannot
        /// be converted to type <typeparamref name="T"/>.</exception>
        public static T ExtractValue<T>(this object[] values, int index)
        {
            if (index >= 0 && values.Length > 0 && index <= values.Length - 1)
            {
                var val = values[index];
                if (val == null || val == DependencyProperty.UnsetValue)
                {
                    throw new InvalidCastException("null or UnsetValue found.");
                }
                else if (val is T)
                {
                    return (T)val;
                }
                else
                {
                    try
                    {
                        // ChangeType handles IConvertible conversions, for example the string "5"
                        // becomes int 5. A nullable T or a non-convertible value throws an invalid
                        // cast or format exception.
                        return (T)Convert.ChangeType(val, typeof(T));
                    }
                    catch (Exception) { throw; }
                }
            }
            else
            {
                throw new IndexOutOfRangeException("value not found at index.");
            }
        }

        /// <summary>
        /// Extract a value from the <paramref name="value"/> of the given type <typeparamref name="T"/>.
        /// </summary>
        /// <param name="value">An object.</param>
        public static T ExtractValue<T>(this object value, T defaultValue)
        {
            // DependencyProperty.UnsetValue is what WPF passes to multi-value converters for
            // bindings that have not resolved yet, so it is treated the same as null.
            if (value == null || value == DependencyProperty.UnsetValue)
            {
                return defaultValue;
            }
            else if (value is T)
            {
                return (T)value;
            }
            else
            {
                try
                {
                    return (T)Convert.ChangeType(value, typeof(T));
                }
                catch (Exception) { throw; }
            }
        }
    }
}
