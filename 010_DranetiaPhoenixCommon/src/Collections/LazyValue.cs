using System;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Utility class for holding lazy evaluated values
    /// </summary>
    public static class LazyValue
    {
        /// <summary>
        /// Create a lazy value holder for a reference type
        /// </summary>
        /// <typeparam name="T">The lazy object type</typeparam>
        /// <param name="valueFactory">The factory that will create the value</param>
        public static LazyValueHolder<T> Create<T>(Func<T> valueFactory) where T : class => new LazyValueHolder<T>(valueFactory);
    }
}
