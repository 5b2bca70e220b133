using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Helpers for property comparers, which extend the IEqualityComparer to allow object comparison
    /// by property. Certain components of Phoenix need to evaluate if the current values of
    /// an object property is same as before in order to reduce number of steps.
    /// The IsSameValue method allows for comparison of values within a property in a more type
    /// safe manner using Equal comparison after a Reference check for overall comparison.
    /// </summary>
    public static class PropertyComparer
    {
        /// <summary>
        /// Creates a type safe default <see cref="IPropertyComparer{T}"/> of type <typeparamref name="T"/>
        /// using the default <see cref="IEqualityComparer{T}"/>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IPropertyComparer<T> ForType<T>()
        {
            return PropertyComparer<T>.Default;
        }

        /// <summary>
        /// Determines if the notional properties of the given objects is the same value.
        /// </summary>
        /// <param name="comparer"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static bool IsSameValue(this IPropertyComparer comparer, object x, object y)
        {
            // The reference check makes two nulls, or the same instance, equal without calling the
            // comparer.
            return ReferenceEquals(x, y) || comparer.Equals(x, y);
        }

        /// <summary>
        /// Determines if the notional properties of the given objects is the same value.
        /// </summary>
        public static bool IsSameValue<T>(this IPropertyComparer<T> comparer, T x, T y)
        {
            // For value types ReferenceEquals boxes each argument separately, so it is always
            // false and the comparer decides.
            return ReferenceEquals(x, y) || comparer.Equals(x, y);
        }
    }
}
